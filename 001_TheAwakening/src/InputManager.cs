/*
 * Turns mouse input into hex-grid events each frame. Unless gameplay is busy or the pointer is
 * over UI, it intersects the cursor ray with the horizontal plane at height zero and converts the
 * hit to hex coordinates. It then sends press, hover, drag, release, click and double-click events
 * through MHEventSystem with a HexSelectionEvent. Two static ButtonStatus records carry timing
 * between frames, and a static hex carries position, so release events report the hex last reached
 * while the left button was held. Two helper methods repair negative character attributes and
 * settlements that share a position.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using HoneyFramework;
using GoogleFu;
using System.Collections.Generic;
using TheAwakening;

//input manager -- shorter and a little less generic than the framework InputWrapper.
public class InputManager : MonoBehaviour
{

    /// <summary>
    /// Event keys passed to MHEventSystem.TriggerEvent; some calls below pass the enum value itself
    /// and some pass its ToString() name.
    /// </summary>
    public enum Event {
        MouseHexOver,
        MouseHexPress,
        MouseHexRightPress,
        MouseHexOverWithPress,
        MouseDoubleClick,
        MouseHexRelease,
        MouseHexClick,
        MouseHexRightRelease,
        MouseDragging        
    }

    /// <summary>
    /// Seconds; a left press held for less than this counts as a click on release.
    /// </summary>
    public static float maxSingleClickTime = 0.3f;
    /// <summary>
    /// Seconds; a left release counts as a double click when the previous hold time plus everything
    /// since it, including the current hold, is below this. Example: hold 0.1 s, wait 0.5 s, then
    /// hold 0.2 s gives 0.8 &lt; 1.2, so the second release also sends MouseDoubleClick.
    /// </summary>
    public static float doubleClick = 1.2f;

    /// <summary>
    /// Ground plane through the origin facing up; cursor rays are intersected with it to find the
    /// world point under the mouse.
    /// </summary>
    Plane plane = new Plane(Vector3.up, Vector3.zero);

    /// <summary>
    /// Hex last entered while the left button was held; left release events and the right-release
    /// fallback report it. It keeps its default value until the first left press over the world.
    /// </summary>
    static Vector3i worldMousePosition;

    /// <summary>
    /// Per-button timing, both fields in seconds.
    /// </summary>
    class ButtonStatus
    {
        public float buttonDownTime = 0.0f;     //time button is held down         
        public float prevButtonDownTime = 0.0f; //time button was held in last click  (used to find double click) 
    }
    static ButtonStatus button0 = new ButtonStatus();
    static ButtonStatus button1 = new ButtonStatus();

    private void Update()
    {
        // Advanced every frame, even while gameplay is busy, so busy time still counts toward the
        // double-click window.
        button0.prevButtonDownTime += Time.deltaTime;
        button1.prevButtonDownTime += Time.deltaTime;

        // While busy no events are raised and hold times stop growing, but the double-click timers
        // above keep running.
        if(Gameplay.IsGameplayBusy())
        {
            return;
        }

        Ray screenRay = Camera.main.ScreenPointToRay(Input.mousePosition);
        float distance = 100f;
        bool isHex = true;

        // determine the world space coordinates of the mouse position on the plane
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // Hex events need a world that exists and is ready, and a ray that hits the plane;
            // Plane.Raycast returns false when the plane is behind the ray or parallel to it.
            if (HoneyFramework.World.instance != null && HoneyFramework.World.instance.status == HoneyFramework.World.Status.WORLD_READY && plane.Raycast(screenRay, out distance))
            {
                Vector3 position = screenRay.GetPoint(distance);

                Vector3i cell = HexCoordinates.GetHexCoordAt(position);

                // The press frame also passes the GetMouseButton check below, so the hold time and
                // the stored hex update in that same frame.
                if (Input.GetMouseButtonDown(0))   //click
                {
                    button0.buttonDownTime = 0.0f;
                    HoneyFramework.MHEventSystem.TriggerEvent(Event.MouseHexPress, this, new HexSelectionEvent(cell, isHex));
                }
                if (Input.GetMouseButton(0))
                {
                    button0.buttonDownTime += Time.deltaTime;
                    // Entering a new hex while holding pushes both double-click timers past the
                    // window, so a release after dragging across hexes can't count as a double
                    // click.
                    if (worldMousePosition != cell)
                    {
                        button0.prevButtonDownTime += doubleClick;
                        button1.prevButtonDownTime += doubleClick;
                        worldMousePosition = cell;
                        HoneyFramework.MHEventSystem.TriggerEvent(Event.MouseHexOverWithPress.ToString(), this, new HexSelectionEvent(worldMousePosition, isHex));
                    }
                }

                if (Input.GetMouseButtonDown(1))    //right click
                {
                    button1.buttonDownTime = 0.0f;
                    HoneyFramework.MHEventSystem.TriggerEvent(Event.MouseHexRightPress, this, new HexSelectionEvent(cell, isHex));
                }

                // Sent every frame the cursor is over the world, whether or not a button is down.
                HoneyFramework.MHEventSystem.TriggerEvent(Event.MouseHexOver, this, new HexSelectionEvent(cell, isHex));
            }

            // Left release is handled even when the ray misses or the world isn't ready, using the
            // stored hex rather than the one under the cursor now.
            if (Input.GetMouseButtonUp(0))
            {
                if (button0.prevButtonDownTime < doubleClick)
                {
                    HoneyFramework.MHEventSystem.TriggerEvent(Event.MouseDoubleClick, this, new HexSelectionEvent(worldMousePosition, isHex));
                }
                HoneyFramework.MHEventSystem.TriggerEvent(Event.MouseHexRelease, this, new HexSelectionEvent(worldMousePosition, isHex));

                // Example: a 0.2 s hold is below 0.3 and sends MouseHexClick after
                // MouseHexRelease; a 0.5 s hold sends only the release, plus a double click if it
                // falls inside the window.
                if (button0.buttonDownTime < maxSingleClickTime)    //if down-up time was shorter than max click time, trigger click event 
                {
                    HoneyFramework.MHEventSystem.TriggerEvent(Event.MouseHexClick, this, new HexSelectionEvent(worldMousePosition, isHex)); //click
                }

                // This click's hold time seeds the double-click timer, which then grows each frame
                // until the next release.
                button0.prevButtonDownTime = button0.buttonDownTime;
                button0.buttonDownTime = 0.0f;
            }
        }

        // Right release is handled even when the pointer is over UI, unlike the left-button
        // events.
        if (Input.GetMouseButtonUp(1))  //right click
        {
            // Falls back to the stored hex when the hex under the cursor can't be computed.
            Vector3i hexPosition = worldMousePosition;
            if (HoneyFramework.World.instance != null && HoneyFramework.World.instance.status == HoneyFramework.World.Status.WORLD_READY && plane.Raycast(screenRay, out distance))
            {
                Vector3 position = screenRay.GetPoint(distance);
                hexPosition = HexCoordinates.GetHexCoordAt(position);
            }
            
            HoneyFramework.MHEventSystem.TriggerEvent(Event.MouseHexRightRelease.ToString(), this, new HexSelectionEvent(hexPosition, isHex));

            button1.prevButtonDownTime = button1.buttonDownTime;
            button1.buttonDownTime = 0.0f;
        }
    }

    /// <summary>
    /// For every character in every player-owned group, any base attribute below zero that may not
    /// go negative is set to zero, and the wound attribute is zeroed along with it.
    /// </summary>
    void FindBadStatistics()
    {
        List<GroupBase> playerGroups = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
        foreach (GroupBase g in playerGroups)
        {
            List<CountEntityBase> characters = g.GetCharacters();
            foreach (CountEntityBase ce in characters)
            {
                Character c = ce.entity.GetAsCharacter();
                List<TagAdvanced> baseAttributes = c.GetBaseAttributes().GetBaseAttributesAsList();
                foreach (TagAdvanced t in baseAttributes)
                {
                    if (t.count < 0 && t.tag.canGoBelowZero == false)
                    {
                        c.GetBaseAttributes().SetAttributeTo(t.tag, 0);
                        c.GetBaseAttributes().SetAttributeTo(Tags.rowIds.TAG_WOUND, 0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Walks settlements from last to first. A settlement whose GetPosition() equals another's gets
    /// a new starting position from Hex.FindSpawnPoint, called with 3 and false, and the position
    /// is applied only if it differs.
    /// </summary>
    void FixBadPlacement()
    {
        for (int i = Settlement.settlements.Count - 1; i >= 0; i-- )
        {
            Settlement s = Settlement.settlements[i];
            Settlement found = Settlement.settlements.Find((Settlement o) => 
            {
                return o != s && o.GetPosition() == s.GetPosition();
            } );
            if (found != null)
            {
                Vector3i pos = Hex.FindSpawnPoint(3, s.GetPosition(), false);
                if (s.GetPosition() != pos)
                {
                    s.startingPosition = pos;
                }
            }
        }
    }
}
