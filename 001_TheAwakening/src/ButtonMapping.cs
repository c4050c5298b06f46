using UnityEngine;

/// <summary>
/// Put on a Button or Toggle of a panel: pressing keyCode clicks it while the panel is open.
/// </summary>
public class ButtonMapping : MonoBehaviour
{
    public KeyCode keyCode;
}
