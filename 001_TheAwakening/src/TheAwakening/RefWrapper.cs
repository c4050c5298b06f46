/*
 * Serializable handles that store an identifier instead of an object and resolve it on demand.
 * RefWrapper keeps an entity's int ID and hash for lookup in EntityID.library, RefDBWrapper keeps
 * a database record's OID string for DBExport.Get, and RefEnumWrapper keeps an enum member's name.
 * Only the identifier fields carry ProtoMember attributes; the resolved object is cached in a
 * plain field. Because these are structs, a cache filled by Get stays in the copy it was called
 * on.
 */
using System;
using System.Collections.Generic;
using HoneyFramework;
using ProtoBuf;
using UnityEngine;

namespace TheAwakening
{
    [ProtoContract]
    public struct RefWrapper<T> where T : EntityID
    {
        [ProtoMember(1)]
        public int IDreference;
        [ProtoMember(2)]
        public int referenceHash;
        /// <summary>
        /// Null until set or until Get resolves it.
        /// </summary>
        T reference;

        public RefWrapper(T instance)
        {
            if (instance != null)
            {
                IDreference = instance.ID;
                referenceHash = instance.hash;
                reference = instance;
            }
            else
            {
                IDreference = 0;
                referenceHash = 0;
                reference = null;
            }
        }

        /// <summary>
        /// ID 0 means no reference, and positive IDs resolve directly from the library. For
        /// negative IDs, which the code treats as spawnable, the stored hash must also match; if
        /// the direct lookup fails, every negative entry is scanned for the hash, and the matching
        /// entity's ID is adopted. When several entries match, the last one enumerated wins.
        /// </summary>
        public T Get()
        { 
            if (IDreference != 0 && reference == null)
            {
                if (EntityID.library.ContainsKey(IDreference))
                {
                    // The library holds weak references, so Target is null once the entity has
                    // been collected, which leaves the cache empty.
                    reference = EntityID.library[IDreference].Target as T;

                    if(IDreference < 0)     //if this is spawnable entity, ID can collide so we need to check hash - but only if ID is negative, so it is spawnable one
                    {
                        // A stored hash of 0 skips this check.
                        if (reference != null && reference.hash != referenceHash && referenceHash != 0)
                        {
                            reference = null;
                        }
                    }
                }

                if(reference == null && IDreference < 0)
                {
                    foreach (KeyValuePair<int, WeakReference> kv in EntityID.library)
                    {
                        if (kv.Key < 0)
                        {
                            T cmp = kv.Value.Target as T;
                            if (cmp != null && cmp.hash == referenceHash)
                            {
                                reference = cmp;
                                IDreference = reference.ID;
                            }
                        }
                    }
                }
            }

            return reference;
        }

        /// <summary>
        /// The ID, hash and cache all follow the given instance.
        /// </summary>
        public void Set(T instance)
        {
            if (instance != null)
            {
                IDreference = instance.ID;
                referenceHash = instance.hash;
                reference = instance;
            }
            else
            {
                IDreference = 0;
                referenceHash = 0;
                reference = null;
            }
        }

        /// <summary>
        /// An entity that is not a T gives the same empty handle as null.
        /// </summary>
        public static implicit operator RefWrapper<T>(EntityID instance)
        {
            return new RefWrapper<T>(instance as T);
        }

    }

    [ProtoContract]
    public struct RefDBWrapper<T> where T : DBExport
    {
        [ProtoMember(1)]
        public string IDreference;
        T reference;

        public RefDBWrapper(T instance)
        {
            if (instance != null)
            {
                IDreference = instance.OIDstring;
                reference = instance;
            }
            else
            {
                IDreference = string.Empty;
                reference = null;
            }
        }

        /// <summary>
        /// A null or empty OID means no reference. A failed lookup leaves the cache null, so the
        /// next call tries again.
        /// </summary>
        public T Get()
        {
            if (reference == null && IDreference != null && IDreference.Length > 0)
            {
                reference = DBExport.Get(typeof(T), IDreference) as T;
            }

            return reference;
        }

        public void Set(T instance)
        {
            if (instance != null)
            {
                IDreference = instance.OIDstring;
                reference = instance;
            }
            else
            {
                IDreference = string.Empty;
                reference = null;
            }
        }

        /// <summary>
        /// Two handles are equal when their resolved records compare equal with ==. A bare T is
        /// wrapped first, and any other object is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is RefDBWrapper<T>)
            {
                RefDBWrapper<T> cmp = (RefDBWrapper<T>)obj;
                return (Get() == cmp.Get());
            }
            else if (obj is T)
            {
                RefDBWrapper<T> cmp = new RefDBWrapper<T>(obj as T);
                return (Get() == cmp.Get());
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static implicit operator RefDBWrapper<T>(DBExport instance)
        {
            return new RefDBWrapper<T>(instance as T);
        }
    }

    [ProtoContract]
    public struct RefEnumWrapper<T> where T : struct, IConvertible
    {
        [ProtoMember(1)]
        public string IDreference;
        /// <summary>
        /// Holds default(T) when only the name has been loaded.
        /// </summary>
        T reference;

        public RefEnumWrapper(T instance)
        {
            IDreference = instance.ToString();
            reference = instance;
        }

        /// <summary>
        /// Re-parses only when the stored name differs from the cached value's name, for example
        /// after loading a name while the cache is still default. An unknown name logs an error and
        /// returns the cached value unchanged.
        /// </summary>
        public T Get()
        {
            if (IDreference != reference.ToString())
            {
                try
                {
                    reference = (T)Enum.Parse(typeof(T), IDreference);
                }
                catch (ArgumentException)
                {
                    Debug.LogError(IDreference + " is not a member of the " + typeof(T).ToString() + " enumeration.");
                }
            }

            return reference;
        }

        public void Set(T instance)
        {
            IDreference = instance.ToString();
            reference = instance;
        }

        public static implicit operator RefEnumWrapper<T>(T instance)
        {
            return new RefEnumWrapper<T>(instance);
        }
    }
}
