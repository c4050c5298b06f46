/*
 * A panel that, on start, sets the "Animation" integer of the Clock child's Animator to 4.
 * Pressing CloseButton triggers PROGRESS_DEMO, sending this panel, and then closes it.
 */
using UnityEngine;
using HoneyFramework;

using TheAwakening;

public class TurnSummaryDemo2 : Panel
{
	// Use this for initialization
	override public void Start ()
    {
        base.Start();
        Animator clockAnim = GameObjectUtils.FindByNameGetComponent<Animator>(this.gameObject, "Clock");
        clockAnim.SetInteger("Animation", 4);
    }



    override protected bool ButtonClick(UnityEngine.UI.Selectable button)
    {
        // Every button goes through base handling first, and its return value is passed back as it
        // is.
        bool b = base.ButtonClick(button);
        switch (button.name)
        {
            case "CloseButton":
                MHEventSystem.TriggerEvent(MHEvent.Name.PROGRESS_DEMO, this);
                ClosePanel();
                break;
        }
        return b;
    }

}
