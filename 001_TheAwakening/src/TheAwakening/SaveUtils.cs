/*
 * Converts game data to and from storable forms. References to DBExport objects become their OID
 * strings and are looked up again on load; enums become their names; hexes become grid positions;
 * item slots become sparse index dictionaries. Each Save method has a matching Load method that
 * reverses it. Loading logs references that no longer resolve and leaves them out.
 */
using UnityEngine;
using System.Collections.Generic;
using HoneyFramework;

namespace TheAwakening
{
    public class SaveUtils
    {

        //we use the OID to treat it as a pointer to an existing thing
        public static string Save<T>(T data) where T : DBExport
        {
            // A null reference saves as an empty string, which Load turns back into null.
            if (data == null)
            {
                return string.Empty;
            }
            return data.OIDstring;
        }

        /// <summary>
        /// Stores the name that ToString gives; ToEnum maps it back.
        /// </summary>
        public static string SaveEnum<T>(T data) where T : struct, System.IConvertible
        {
            return data.ToString();
        }

        /// <summary>
        /// A null list saves as an empty list, so null and empty cannot be told apart after
        /// loading.
        /// </summary>
        public static List<string> SaveList<T>(List<T> data) where T : DBExport
        {
            List<string> newData = new List<string>();
            if (data != null)
            {
                foreach (T dn in data)
                {
                    newData.Add(Save<T>(dn));
                }
            }
            return newData;
        }

        public static List<string> SaveEnumList<T>(List<T> data) where T : struct, System.IConvertible
        {
            List<string> newData = new List<string>();
            if (data != null)
            {
                foreach (T dn in data)
                {
                    newData.Add(dn.ToString());
                }
            }
            return newData;
        }

        /// <summary>
        /// Keys become their OIDstring and values are copied as they are; keys sharing an OID
        /// string collapse into one entry, with the later one winning.
        /// </summary>
        public static Dictionary<string, K> SaveDictionary<T, K>(Dictionary<T, K> data) where T : DBExport
        {
            Dictionary<string, K> newData = new Dictionary<string, K>();
            if (data != null)
            {
                foreach (KeyValuePair<T, K> dn in data)
                {
                    newData[dn.Key.OIDstring] = dn.Value;
                }
            }
            return newData;
        }

        public static T Load<T>(string data) where T : DBExport
        {
            if (data == null || data.Length == 0)
                return default(T);
            return DBExport.Get(typeof(T), data) as T;
        }

        public static T LoadEnum<T>(string data) where T : struct, System.IConvertible
        {
            return SaveUtils.ToEnum<T>(data);
        }

        /// <summary>
        /// Entries that do not resolve, including empty strings saved from null elements, are
        /// logged and dropped, so the result can be shorter and later indices shift.
        /// </summary>
        public static List<T> LoadList<T>(List<string> data) where T : DBExport
        {
            List<T> newData = new List<T>();
            foreach (string dn in data)
            {
                T type = Load<T>(dn);
                if (type != null)
                {
                    newData.Add(type);
                }
                else
                {
                    UnityEngine.Debug.LogError("missing type after syncing with database : " + dn);
                }
            }
            return newData;
        }

        public static List<T> LoadEnumList<T>(List<string> data) where T : struct, System.IConvertible
        {
            List<T> newData = new List<T>();
            foreach (string dn in data)
            {
                // Names with no matching value come back as the enum's zero value rather than
                // being reported.
                T type = SaveUtils.ToEnum<T>(dn);
                newData.Add(type);
            }
            return newData;
        }

        public static Dictionary<T, K> LoadDictionary<T, K>(Dictionary<string, K> data) where T : DBExport
        {
            Dictionary<T, K> newData = new Dictionary<T, K>();
            foreach (KeyValuePair<string, K> dn in data)
            {
                T type = Load<T>(dn.Key);
                if (type != null)
                { 
                    newData[type] = dn.Value;
                }
                else
                {
                    UnityEngine.Debug.LogError("missing type after syncing with database : " + dn.Key);
                }
            }
            return newData;
        }

        /// <summary>
        /// Compares each defined value's name with the string exactly, case included; an unmatched
        /// string yields default(T), the enum's zero value.
        /// </summary>
        public static T ToEnum<T>(string value) where T : struct, System.IConvertible
        {
            foreach (T val in System.Enum.GetValues(typeof(T)))
            {
                if (val.ToString() == value)
                {
                    return val;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Unlike SaveList, a null input gives null rather than an empty list.
        /// </summary>
        public static List<Vector3i> SaveListHex(List<Hex> list)
        {
            if (list == null)
            {
                return null;
            }
            List<Vector3i> indices = new List<Vector3i>();
            foreach (Hex hex in list)
            {
                indices.Add(hex.position);
            }
            return indices;
        }

        public static List<Hex> LoadListHex(List<Vector3i> list)
        {
            if (list == null)
            {
                return null;
            }
            List<Hex> indices = new List<Hex>();
            foreach (Vector3i pos in list)
            {
                indices.Add(HoneyFramework.World.GetInstance().GetHexAt(pos));
            }
            return indices;
        }

        /// <summary>
        /// Keeps each non-null item under its slot index, so [A, null, B] becomes {0: A, 2: B}.
        /// </summary>
        public static Dictionary<int, Item> SaveItemListAsDict(List<Item> items)
        {
            Dictionary<int, Item> data = new Dictionary<int, Item>();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] != null)
                {
                    data[i] = items[i];
                }
            }
            return data;
        }

        /// <summary>
        /// size restores the slot count that the sparse dictionary does not hold: {0: A, 2: B} with
        /// size 4 gives [A, null, B, null], and keys at or above size are ignored.
        /// </summary>
        public static List<Item> LoadItemListAsDict(Dictionary<int, Item> items, int size)
        {
            List<Item> data = new List<Item>(new Item[size]);
            for (int i = 0; i < size; i++)
            {
                if (items.ContainsKey(i))
                {
                    data[i] = items[i];
                }
            }
            return data;
        }
    }
}
