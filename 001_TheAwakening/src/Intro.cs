/*
 * Empty panel class that adds nothing to what Panel provides.
 */
using UnityEngine;

using UnityEngine.UI;
using TMPro;
using TheAwakening;

public class Intro : Panel
{
    public Intro()
    {
    }
}
