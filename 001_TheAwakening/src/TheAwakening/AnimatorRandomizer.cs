/*
 * Starts the child Animator's Idle state at a staggered normalized time, so objects do not animate
 * in step.
 */
using System;
using UnityEngine;

namespace TheAwakening
{
    public class AnimatorRandomizer : MonoBehaviour 
    {
        
        /// <summary>
        /// Shared by all instances and raised by 0.7 on each Start, even without an Animator,
        /// giving 0.7, 1.4 and so on.
        /// </summary>
        private static float offset = 0;
        void Start()
        {
            Animator anim = GetComponentInChildren<Animator>();
            offset += 0.7f;
            if (anim != null) {

                try {
                    anim.Play ("Idle", -1, offset);
                }
                catch(Exception e) {
                    Debug.LogWarning ("object " + gameObject.name + " does not have animation Idle " + e.ToString ());
                }

            }
        }
    }
}
