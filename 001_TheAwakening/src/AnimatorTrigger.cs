/*
 * Drives an Animator's "IsActive" bool and "Animation" integer, either on this object or on every
 * AnimatorTrigger whose GameObject has a given name. A static dictionary keyed by object name
 * holds an integer across instances, so a value stored by RememberValue is applied again in Start
 * the next time an object with that name starts.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimatorTrigger : MonoBehaviour
{
    private Animator animator;
    public GameObject destroyTarget;
    
    /// <summary>
    /// Static, so entries outlive the instance that wrote them; objects with the same name share
    /// one entry and the last write wins.
    /// </summary>
    private static Dictionary<string, int> rememberedValues = new Dictionary<string, int>();
    
    private void Start()
    {
        animator = GetComponent<Animator>();
        // The animator is fetched first so SetAnimation can use it; with no Animator the
        // remembered value is silently ignored.
        if (rememberedValues.ContainsKey(name))
        {
            SetAnimation(rememberedValues[name]);
        }
    }

    public void SetAnimationBool(int status)
    {
        if (animator != null)
        {
            animator.SetBool("IsActive", (status > 0));
        }
    }

    public void SetAnimation(int index)
    {
        if (animator != null)
        {
            animator.SetInteger("Animation", index);
        }
    }

    public void SetNextAnimation()
    {
        if (animator != null)
        {
            // Steps from the current value with no upper bound, e.g. 2 becomes 3.
            animator.SetInteger("Animation", animator.GetInteger("Animation") + 1);
        }
    }

    public void CallSetNextAnimation(string name)
    {
        // Scans the scene on each call and updates every match, not just the first.
        AnimatorTrigger[] animatorTriggers = FindObjectsOfType<AnimatorTrigger>();
        foreach (AnimatorTrigger animatorScript in animatorTriggers)
        {
            if (animatorScript.gameObject.name == name)
            {
                animatorScript.SetNextAnimation();
            }
        }
    }

    public void CallSetAnimation(string name, int index)
    {
        AnimatorTrigger[] animatorTriggers = FindObjectsOfType<AnimatorTrigger>();
        foreach (AnimatorTrigger animatorScript in animatorTriggers)
        {
            if (animatorScript.gameObject.name == name)
            {
                animatorScript.SetAnimation(index);
            }
        }
    }

    public void RememberValue(int value)
    {
        rememberedValues[name] = value;
    }

    public void DestroyMyTarget()
    {
        if (destroyTarget != null) {
            Destroy(destroyTarget);
            // Clearing the reference makes further calls do nothing.
            destroyTarget = null;
        }
    }
}
