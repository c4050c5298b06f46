/*
 * Marker panel for a group that shows its name, character count and a difficulty icon. Awake finds
 * the child widgets by name, and any of them may be absent, so each later use checks for null.
 * LateUpdate writes the name once and refreshes the count only while the group is visible and the
 * number has changed.
 */
using System;
using UnityEngine;
using HoneyFramework;
using TheAwakening;
using UnityEngine.UI;
using System.Linq;

public class Marker : Panel {
    Text countField;
    Text nameField;
    
    GroupBase group;

    GameObject gCount;
    Image gDiff;
    bool nameSet;

    string customName;
    

    /// <summary>
    /// Starting at -1 forces the first comparison to differ, so a count of 0 is still written.
    /// </summary>
    int count = -1;

    public Marker() {
    }

    public override void Awake() {
        base.Awake();

        gCount = GameObjectUtils.FindByName(gameObject, "Count");

        if (gCount != null) {
            countField = gCount.GetComponent<Text>();
            if (countField==null) {
                // If the Count object has no Text of its own, the first Text found under the
                // marker is used instead.
                countField = GameObjectUtils.FindByType<Text>(gameObject);
            }
        }
        
        gDiff = GameObjectUtils.FindByNameGetComponent<Image>(gameObject, "DifficultyIcon");
        
        nameField = GameObjectUtils.FindByNameGetComponent<Text>(gameObject, "Name");


    
    }


    public override void SetAttachement (GroupBase group, bool useUpdate) {

        base.SetAttachement(group, useUpdate);
        this.group = group;
        if (gDiff != null) {
            // The icon update is deferred until after Start.
            AfterStart(UpdateDifficulty);
        }
    }


    public void UpdateDifficulty(object obj = null) {
        if (gDiff != null) {
            
            int difficulty = 1;
            
            // Difficulty is at least 1. A group difficulty of 0 gives "IconDifficulty1", and so
            // does a group with neither source set.
            if (group.source != null) { // update difficulty 
                difficulty = Mathf.Max(1, group.GetGroupDifficulty());
            }else if (group.groupSource != null) {
                difficulty = Mathf.Max(1, group.GetGroupDifficulty());
            }

            gDiff.sprite = GUIManager.GetSprite(GUIManager.Atlasses.HUD, "IconDifficulty" + difficulty);
        }
    }

    public override void SetAttachement (Vector3 position) {
        base.SetAttachement(position);
        Vector3i hexPost = HexCoordinates.GetHexCoordAt(position);
        // Finds the settlement on the hex under the position, skipping statically owned ones. The
        // result is null when there is no match.
        group = Settlement.settlements.Find(o => { return o.GetPosition() == hexPost && !(o.Owner == GroupBase.GroupOwner.Static); });
    }

    public void SetCustomName(string s) {
        customName = s;
    }
    public void SetAttachementToPosition(GroupBase group) {
        Vector3i pos = group.GetPosition();
        base.SetAttachement(pos);
        this.group = group;
    }

    protected override void LateUpdate() {
        base.LateUpdate();

        if (group != null) {
            // A custom name, if set before the first update, replaces the group's name. After that
            // the name is never rewritten.
            if (!nameSet && nameField != null) {
                if (String.IsNullOrEmpty(customName)) {
                    nameField.text = group.name;

                } else {
                    nameField.text = customName;
                }
                nameSet = true;
            }


            if (group.isVisible == false) {
                return;
            }

            if (countField != null) {
                int cCount = group.GetCharacters().Count;
                if (count != cCount) {
                    count = cCount;

                    countField.text = cCount.ToString();
                }
            }
        }

        
    }

}
