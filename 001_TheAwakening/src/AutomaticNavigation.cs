using UnityEngine;

/// <summary>
/// Marks a panel for automatic selectable navigation; Panel only keeps the reference.
/// </summary>
public class AutomaticNavigation : MonoBehaviour
{
}
