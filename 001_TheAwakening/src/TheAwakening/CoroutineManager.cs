/*
 * Runs coroutines for code that has no MonoBehaviour of its own, creating one unnamed host
 * GameObject on first use and reusing it afterwards.
 */
using System.Collections;
using UnityEngine;

namespace TheAwakening
{
    public class CoroutineManager : MonoBehaviour
    {
        private static CoroutineManager instance;
        private static void Initialize()
        {
            instance = new GameObject().AddComponent<CoroutineManager>();
        }

        public static Coroutine RunCoroutine(IEnumerator function)
        {
            if (instance == null) {
                Initialize();
            }
            return instance.StartCoroutine(function);
        }
    }
}
