/*
 * Panel whose button handler defers to the base handler, then asks the application to quit when
 * the clicked control is named Quit.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ProtoBuf;
using TheAwakening;


public class TurnLimiter : Panel
{
    public TurnLimiter()
        : base()

    {

    }

    static Dictionary<string, int> bug;

    protected override bool ButtonClick(Selectable button)
    {
        // Base handling runs first, and its result is returned for every button.
        bool success = base.ButtonClick(button);
        switch (button.name)
        {
            // Global Menu:

            case "Quit":
                Debug.Log("App Quit by Turn Limiter (does not work in editor)");
                Application.Quit(); // Only works on build

                break;

        }

        return success;
    }
}
