/*
 * A panel that sets the Clock child's Animator integer "Animation" to 3 on start. Its CloseButton
 * raises PROGRESS_DEMO with this panel as the sender and then closes the panel.
 */
using UnityEngine;
using HoneyFramework;

using TheAwakening;

public class TurnSummaryDemo1 : Panel
{
	// Use this for initialization
	override public void Start ()
    {
        base.Start();
        Animator clockAnim = GameObjectUtils.FindByNameGetComponent<Animator>(this.gameObject, "Clock");
        clockAnim.SetInteger("Animation", 3);
    }

    override protected bool ButtonClick(UnityEngine.UI.Selectable button)
    {
        // Base handling runs first for every button, and its result is returned unchanged.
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
