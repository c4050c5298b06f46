// Stand-in for the camera's image effects: UnityStandardAssets.ImageEffects.Antialiasing and SESSAO
// (screen-space ambient occlusion). They hold their settings and enabled flag; nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Antialiasing : MonoBehaviour { }
}

public class SESSAO : MonoBehaviour
{
    public float radius;
}
