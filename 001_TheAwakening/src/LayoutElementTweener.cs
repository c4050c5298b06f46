/*
 * Keeps an element visually in place when its parent moves, then eases it to finalPosition.
 * TriggerChanges compares the parent's local position with the stored one. On the first call, or
 * when the parent has moved, it cancels the old movement in the child's local position and
 * restarts the Tween coroutine. Tween moves the element with SmoothStep over TWEEN_TIME seconds.
 */
using UnityEngine;
using System.Collections;

public class LayoutElementTweener : MonoBehaviour {

    public Vector3 finalPosition = Vector3.zero;
	
    public static float TWEEN_TIME = 0.5f;
    public static float SIDE_OFFSET = 60;

    /// <summary>
    /// Vector3.forward marks that no parent position has been recorded yet.
    /// </summary>
    Vector3 parentPosition = Vector3.forward;

    public int OID;

    Coroutine coroutine;

    void Awake() {
		// The id is a random integer from 0 up to but not including 1000000.
		OID = Random.Range(0, 1000000);
	}

	public void TriggerChanges () {
        Vector3 newparentPosition = transform.parent.localPosition;
        bool forcePosition = false;
		if(parentPosition == Vector3.forward) {
			parentPosition = newparentPosition;
			transform.localPosition = Vector3.zero;
			forcePosition = true;
		}

        if(forcePosition || (parentPosition != newparentPosition)) {
            // For example, if the parent moved from (0,0,0) to (100,0,0), the delta is (100,0,0).
            // Subtracting it keeps the child where it appeared before the tween starts.
            Vector3 delta = newparentPosition - parentPosition;
            parentPosition = newparentPosition;
            transform.localPosition -= delta;
            // Any running tween is stopped first, so two coroutines never drive the position at
            // the same time.
            if (coroutine != null)   
                StopCoroutine(coroutine);

            coroutine = StartCoroutine("Tween");
        }
    }

    IEnumerator Tween() {
        Vector3 from = transform.localPosition;
        Vector3 to = finalPosition;
        float time = 0;
        while (true) {
            // Clamping time to TWEEN_TIME makes the last frame land exactly at progress 1, so the
            // equality check below ends the loop.
            time = Mathf.Min(TWEEN_TIME, time + Time.deltaTime);
            float progress = time / TWEEN_TIME;
            Vector3 newPos = new Vector3(
               Mathf.SmoothStep(from.x, to.x, progress),
               Mathf.SmoothStep(from.y, to.y, progress),
               Mathf.SmoothStep(from.z, to.z, progress));
            transform.localPosition = newPos;
            if (time == TWEEN_TIME) break;
            yield return null;
        }
    }
}
