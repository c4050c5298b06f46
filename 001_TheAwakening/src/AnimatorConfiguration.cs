/*
 * Flips one boolean animator parameter back and forth forever. Before each flip it holds the
 * current state for a random time taken from the on or off range.
 */
using UnityEngine;
using System.Collections;

public class AnimatorConfiguration : MonoBehaviour
{
    public string variableName;
    public float minimumOn;
    public float maximumOn;
    public float minimumOff;
    public float maximumOff;
	
    private Animator animator;

	// Use this for initialization
	void Start ()
    {
        animator = GetComponent<Animator>();

        StartCoroutine(AnimatorSwitcher());
	}

    IEnumerator AnimatorSwitcher()
    {
        bool state = animator.GetBool(variableName);
        while (true)
        {
            float time = 0;
            // The current value picks the range. If the parameter starts true, the first wait is
            // between minimumOn and maximumOn, and then it is set false.
            if (state)
                time = Random.Range(minimumOn, maximumOn);
            else
                time = Random.Range(minimumOff, maximumOff);
            yield return new WaitForSeconds(time);
            state = !state;
            animator.SetBool(variableName, state);
        }
    }
}
