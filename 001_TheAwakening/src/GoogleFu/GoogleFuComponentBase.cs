/*
 * Base component whose virtual row-adding and clearing hooks do nothing unless a subclass
 * overrides them.
 */
using UnityEngine;

namespace GoogleFu {
    public class GoogleFuComponentBase : MonoBehaviour {
        public virtual void AddRowGeneric(System.Collections.Generic.List<string> input) {
    
        }
        public virtual void Clear() {

        }
    }
}
