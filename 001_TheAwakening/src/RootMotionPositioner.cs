/*
 * Every 20 to 30 seconds, eases the object back to the local position it had at Start.
 */
using UnityEngine;
using System.Collections;

public class RootMotionPositioner : MonoBehaviour
{
    private Vector3 rememberMe;
    private float delay = 20f;
    
    private void Start()
    {
        rememberMe = transform.localPosition;
        StartCoroutine(RefreshPosition());
    }

    private IEnumerator RefreshPosition()
    {
        while (true)
        {
            yield return new WaitForSeconds(delay + Random.Range(0f, delay*0.5f));
            // Each frame moves a growing fraction of the remaining distance, ending very close to,
            // though not exactly at, the stored position.
            for (float f = 0f; f < 1f; f += 0.1f)
            {
                transform.localPosition = Vector3.Lerp(transform.localPosition, rememberMe, f);
                yield return null;
            }
        }
    }
}
