/*
 * Generic record pairing a value of type T with a name and index.
 */
using System.Collections;

namespace HoneyFramework
{
	public struct DictionaryEntry<T> 
	{
		public T data;
		public string name;
		public int index;
	}
}
