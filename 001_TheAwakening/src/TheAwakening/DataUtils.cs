using HoneyFramework;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace TheAwakening
{

    /// <summary>
    /// Instance-free class for doing stuff with data - sorting, filtering etc.
    /// </summary>
    public class DataUtils
    {

        /// <summary>
        /// Sort a list of MHType items.
        /// </summary>
        /// <param name="list">source list</param>
        public static void Sort<T>(List<T> list) where T : MHType
        {
            // Ordering is whatever MHType.CompareTo defines; List.Sort is not stable, so equal
            // items may swap.
            list.Sort((x, y) =>
            {
                return x.CompareTo(y);
            });
        }

        /// <summary>
        /// Convert any string value to its designated type.
        /// Used for assigning string data either to number or generic.
        /// Returns the given default value if the string is empty or cannot be converted.
        /// </summary>
        public static T SafeConvert<T>(string s, T defaultValue)
        {

            if (String.IsNullOrEmpty(s))
                return defaultValue;

            T result;

            try
            {
                // Uses the current culture, so "1.5" may fail to parse as a float where the comma
                // is the decimal mark; any exception yields the default.
                result = (T)Convert.ChangeType(s, typeof(T));
            }
            catch
            {
                result = defaultValue;
            }

            return result;
        }

        public static K GetRandomDictionaryElement<K, V>(Dictionary<K, V> dictionary)
        {
            if (dictionary == null || dictionary.Count < 1)
            {
                return default(K);
            }

            int i = 0;
            // The int overload of Random.Range excludes the upper bound, so rnd is always a valid
            // position from 0 to Count-1.
            int rnd = UnityEngine.Random.Range(0, dictionary.Count);

            // Walks the enumeration order, which Dictionary does not define as insertion order
            // once entries are removed.
            foreach (KeyValuePair<K, V> kvp in dictionary)
            {
                if (i == rnd)
                {
                    return kvp.Key;
                }
                i++;
            }

            return default(K);
        }

        /// <summary>
        /// Costs O(index); returns default(K) when index is negative or at least Count.
        /// </summary>
        public static K GetIndexedDictionaryElement<K, V>(Dictionary<K, V> dictionary, int index)
        {
            if (dictionary == null || dictionary.Count < 1)
            {
                return default(K);
            }

            int i = 0;
            foreach (KeyValuePair<K, V> kvp in dictionary)
            {
                if (i == index)
                {
                    return kvp.Key;
                }
                i++;
            }

            return default(K);
        }
    }
}
