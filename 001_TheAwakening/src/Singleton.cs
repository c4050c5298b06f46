using UnityEngine;

/// <summary>
/// A scene component of which one instance is used: Instance returns the one in the scene, or
/// creates a GameObject with it when there is none.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
                if (instance == null)
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return instance;
        }
    }

    public static T GetInstance()
    {
        return Instance;
    }

    /// <summary>
    /// Resets the instance's game state; nothing to reset here.
    /// </summary>
    public virtual void Clear()
    {
    }

    public virtual void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }
}
