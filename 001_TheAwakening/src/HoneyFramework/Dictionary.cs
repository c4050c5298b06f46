/*
 * A serializable string-keyed collection built from two parallel lists, names and data, where the
 * value at an index belongs to the name at the same index. Every add, remove and clear changes
 * both lists together so their lengths stay equal. Lookups scan the lists in order, by name with
 * string equality or by value with object.Equals, and use the first match. Insertion order is kept
 * and is exposed through the index-based getters and the enumerator, which yields
 * DictionaryEntry<T> values.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace HoneyFramework
{
    [Serializable]
    public class Dictionary<T>
    {

        /// <summary>
        /// These lists are public, and changing one of them without the other breaks the index
        /// pairing that every method relies on.
        /// </summary>
        public List<T> data = new List<T>();
        public List<string> names = new List<string>();

        #region Methods

        /// <summary>
        /// Builds a fresh entry for each position with the value, its name and its index. The
        /// enumerator is the non-generic IEnumerator, so foreach gives each item as object unless
        /// the loop variable is typed.
        /// </summary>
        public IEnumerator GetEnumerator ()
        {
            for ( int i = 0; i < data.Count; i++ )
            {

                DictionaryEntry<T> entry;
                entry.data = data[i];
                entry.name = names[i];
                entry.index = i;

                yield return entry;
            }
        }


        public bool ContainsKey (string keyName)
        {
            if ( names.Contains (keyName) ) return true;
            return false;
        }

        public int Length ()
        {
            return data.Count;
        }

        public int Count ()
        {
            return data.Count;
        }

        /// <summary>
        /// When the name already exists this returns false and changes nothing. For example,
        /// Add("a", x) followed by Add("a", y) keeps x.
        /// </summary>
        public bool Add (string name, T obj)
        {
            int index = names.FindIndex (x => x == name);
            if ( index >= 0 ) return false;
            names.Add (name);
            data.Add (obj);
            return true;
        }

        /// <summary>
        /// An existing name keeps its position and only its value is replaced; a new name is
        /// appended at the end.
        /// </summary>
        public bool Set (string name, T obj)
        {
            int index = names.FindIndex (x => x == name);
            if ( index >= 0 )
            {
                data[index] = obj;
                return true;
            }
            names.Add (name);
            data.Add (obj);
            return true;
        }

        /// <summary>
        /// Only the name at the matched position changes, so the value and its index stay where
        /// they were.
        /// </summary>
        public bool Rename (string name, string newName)
        {
            int index = names.FindIndex (x => x == name);
            if ( index >= 0 )
            {
                names[index] = newName;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reading a missing key returns default(T) rather than throwing, and writing a missing key
        /// appends it, because the indexer goes through Get and Set.
        /// </summary>
        public T this [string key]
        {
            get
            {
                return Get (key);
            }
            set
            {
                Set (key, value);
            }
        }


        public T Get (string name)
        {
            int index = names.FindIndex (x => x == name);
            if ( index >= 0 )
            {
                return data[index];
            }
            return default (T);
        }



        /// <summary>
        /// Any out-of-range index, including a negative one, returns default(T).
        /// </summary>
        public T Get (int index)
        {
            if ( index >= 0 && data.Count > index )
            {
                return data[index];
            }
            return default (T);
        }


        /// <summary>
        /// Finds the first value equal to obj under object.Equals and returns its name, or null
        /// when there is none.
        /// </summary>
        public string GetName (object obj)
        {
            int index = data.FindIndex (x => object.Equals (x, obj));
            if ( index >= 0 )
            {
                return names[index];
            }
            return null;
        }


        public string GetName (int index)
        {
            if ( index >= 0 && names.Count > index )
            {
                return names[index];
            }
            return null;
        }


        /// <summary>
        /// Matches by object.Equals and returns -1 when nothing matches.
        /// </summary>
        public int GetIndex (object obj)
        {
            int index = data.FindIndex (x => object.Equals (x, obj));
            if ( index >= 0 )
            {
                return index;
            }
            return -1;
        }


        public int GetIndex (string name)
        {
            int index = names.FindIndex (x => x == name);
            if ( index >= 0 )
            {
                return index;
            }
            return -1;
        }


        /// <summary>
        /// For an out-of-range index this returns a default entry: index 0, a null name and default
        /// data.
        /// </summary>
        public DictionaryEntry<T> GetEntry (int index)
        {
            if ( index >= 0 && names.Count > index )
            {
                DictionaryEntry<T> entry;
                entry.data = data[index];
                entry.name = names[index];
                entry.index = index;
                return entry;
            }
            return default (DictionaryEntry<T>);
        }



        /// <summary>
        /// Rebuilds the copy through Add in the same order. Values are copied by assignment, so
        /// elements of reference type are shared with the original.
        /// </summary>
        public Dictionary<T> Clone ()
        {
            Dictionary<T> c = new Dictionary<T> ();
            for ( int i = 0; i < data.Count; i++ )
                c.Add (names[i], data[i]);
            return c;
        }


        public bool Remove (string name)
        {
            int index = names.FindIndex (x => x == name);
            if ( index >= 0 )
            {
                names.RemoveAt (index);
                data.RemoveAt (index);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Removes only the first value equal to obj, together with the name at that position.
        /// </summary>
        public bool Remove (T obj)
        {
            int index = data.FindIndex (x => object.Equals (x, obj));
            if ( index >= 0 )
            {
                names.RemoveAt (index);
                data.RemoveAt (index);
                return true;
            }
            return false;
        }


        public bool RemoveAt (int index)
        {
            if ( index >= 0 && data.Count > index )
            {
                names.RemoveAt (index);
                data.RemoveAt (index);
                return true;
            }
            return false;
        }


        public void Clear ()
        {
            names.Clear ();
            data.Clear ();
        }


        #endregion

    }


}
