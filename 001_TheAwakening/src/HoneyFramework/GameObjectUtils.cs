using System.Collections.Generic;
using UnityEngine;

namespace HoneyFramework
{
    /// <summary>
    /// Lookups in GameObject trees. Searches go depth first through every descendant, inactive ones
    /// included, and return the first match or null.
    /// </summary>
    public static class GameObjectUtils
    {
        /// <summary>
        /// Searches every active scene root (the root itself included) in scene order.
        /// </summary>
        public static GameObject FindByName(string name)
        {
            foreach (Transform t in Object.FindObjectsOfType<Transform>())
            {
                if (t.parent != null)
                    continue;
                if (t.gameObject.name == name)
                    return t.gameObject;
                GameObject found = FindByName(t.gameObject, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Searches the descendants of root, not root itself.
        /// </summary>
        public static GameObject FindByName(this GameObject root, string name)
        {
            foreach (Transform child in root.transform)
            {
                if (child.gameObject.name == name)
                    return child.gameObject;
                GameObject found = FindByName(child.gameObject, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static T FindByNameGetComponent<T>(this GameObject root, string name)
        {
            GameObject go = FindByName(root, name);
            return go != null ? go.GetComponent<T>() : default(T);
        }

        public static T FindByNameGetComponentInChildren<T>(this GameObject root, string name)
        {
            return FindByNameGetComponentInChildren<T>(root, name, false);
        }

        public static T FindByNameGetComponentInChildren<T>(this GameObject root, string name, bool includeInactive)
        {
            GameObject go = FindByName(root, name);
            return go != null ? go.GetComponentInChildren<T>(includeInactive) : default(T);
        }

        /// <summary>
        /// The first component of type T in root's tree, root included, inactive objects included.
        /// </summary>
        public static T FindByType<T>(GameObject root)
        {
            return root.GetComponentInChildren<T>(true);
        }

        public static List<GameObject> FindAllByName(GameObject root, string name)
        {
            List<GameObject> result = new List<GameObject>();
            foreach (Transform child in root.transform)
            {
                if (child.gameObject.name == name)
                    result.Add(child.gameObject);
                result.AddRange(FindAllByName(child.gameObject, name));
            }
            return result;
        }

        /// <summary>
        /// The nearest T on the way up from t; t itself is checked first when includeSelf is set.
        /// </summary>
        public static T FindInParents<T>(Transform t, bool includeSelf) where T : Component
        {
            for (Transform p = includeSelf ? t : t.parent; p != null; p = p.parent)
            {
                T found = p.GetComponent<T>();
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The children are detached at once and destroyed at the end of the frame, so new children
        /// added right after are the only ones found.
        /// </summary>
        public static void RemoveChildren(Transform t)
        {
            List<Transform> children = new List<Transform>();
            foreach (Transform child in t)
                children.Add(child);
            foreach (Transform child in children)
            {
                child.SetParent(null, false);
                Object.Destroy(child.gameObject);
            }
        }

        /// <summary>
        /// Logs the tree under t, one indented line per object.
        /// </summary>
        public static void PrintHierarchy(Transform t, string prefix)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(prefix);
            AppendHierarchy(t, 0, sb);
            Debug.Log(sb.ToString());
        }

        static void AppendHierarchy(Transform t, int depth, System.Text.StringBuilder sb)
        {
            sb.Append('\n').Append(' ', depth * 2).Append(t.gameObject.name);
            foreach (Transform child in t)
                AppendHierarchy(child, depth + 1, sb);
        }
    }
}
