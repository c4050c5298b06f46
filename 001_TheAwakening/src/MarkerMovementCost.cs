/*
 * Cursor-following label showing the movement-point cost of the planned path. Awake keeps the
 * text's base colour and the selected expedition's MP, then listens for planned paths and hovered
 * hexes. Update moves the label to the mouse and closes it when movement mode ends.
 */
using UnityEngine;
using System.Collections.Generic;
using HoneyFramework;
using TheAwakening;
using UnityEngine.UI;
using System;

public class MarkerMovementCost : Panel {
    Text mpCost;


    Color baseColor;
    int maxMP;

    public MarkerMovementCost() {
    }

    public override void Awake () {
        base.Awake();
        mpCost = GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "MovementCost");
        baseColor = mpCost.color;
        if (Gameplay.SelectedExpedition != null) {
            // Read once here. With no expedition selected it stays 0, so any positive cost shows
            // red.
            maxMP = Gameplay.SelectedExpedition.GetMP();
        }
        MHEventSystem.RegisterListener(MHEvent.Name.GAMEPLAY_PLANNED_MOVEMENT_PATH, PathRcived, this);
        MHEventSystem.RegisterListener(InputManager.Event.MouseHexOver, HexSelectionMove, this);
    }

    void PathRcived(System.Object sender, EventArgs e) {
        HoneyEvent<List<Vector3i>> evt = e as HoneyEvent<List<Vector3i>>;
        if (evt != null && evt.t0 != null) {

            Vector3i pos;
            int cost = 0;
            List<Vector3i> discounts = SyroVia.SearcherData.FindDiscountAreasSD();
            // The first path entry is not charged. Discount hexes cost 1 and others their hex
            // cost, so for [A, B, C] with B discounted and C costing 3 the total is 1 + 3 = 4,
            // shown red if maxMP is 3.
            for (int i = 1; i < evt.t0.Count; i++) {
                pos = evt.t0[i];
                if (discounts != null && discounts.Contains(pos)) { // If path goes through discount areas.
                    ++cost;
                } else {
                    Hex hex = World.GetInstance().GetHexAt(pos);
                    if (hex != null) {
                        cost += hex.GetMPCost();
                    }
                }

            }

            if (evt.t0.Count > 0) {
                Hex hex = World.GetInstance().GetHexAt(evt.t0[evt.t0.Count-1]);

                // An unknown, hidden or zero-cost destination shows "?" in red in place of the
                // total.
                if (hex == null || hex.GetVisibility() == Hex.Visibility.NotVisible || hex.GetMPCost() < 1) {
                    mpCost.text = "?";
                    mpCost.color = Color.red;
                } else {
                    mpCost.text = cost.ToString();
                    mpCost.color = (maxMP >= cost ? baseColor : Color.red);
                }
            }
        }
    
    }
    void HexSelectionMove(System.Object sender, EventArgs e) {
        HexSelectionEvent evt = e as HexSelectionEvent;
        if (evt != null) {
            Hex hex = World.GetInstance().GetHexAt(evt.position);

            // Only hidden or impassable hexes change the text here. For other hexes the last path
            // cost stays on display.
            if (hex == null || hex.GetVisibility() == Hex.Visibility.NotVisible) {
                mpCost.text = "?";
                mpCost.color = Color.red;
            } else if (hex.GetMPCost() < 1) {
                mpCost.text = "X";
                mpCost.color = Color.red;
            }
        }
    }
    void Update () {
        Vector3 mouse = Input.mousePosition;
        transform.position = mouse;

        if (!(Gameplay.GetInstance().movementMode)) {
            ClosePanel();
        }
    }
}
