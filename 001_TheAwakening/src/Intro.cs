using UnityEngine;

using UnityEngine.UI;
using TMPro;
using TheAwakening;
using TheAwakening.GUIManager;

/// <summary>
/// Panel with no behaviour of its own beyond the Panel base.
/// </summary>
public class Intro : Panel
{
    public Intro()
    {
    }
}
