/*
 * Shows a split dialog for moving a quantity of one item between two groups, with group1 on the
 * left and group2 on the right. Open fills the panel, totals the matching stacks in both groups,
 * and wires the slider, the two count fields and the step buttons to SliderChange. SliderChange
 * holds a single value, count, which is the amount meant for the right side, and rewrites every
 * control from it. Confirming runs ConfirmTransfer, which compares the target split with the
 * current stacks and hands the excess to the other group's AddEntity, then calls the confirm
 * callback with count and closes the panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TheAwakening;
using HoneyFramework;
using System.Collections.Generic;

public class MoveStack : Panel {
    public delegate void ButtonAction();
    public delegate void ButtonActionInt(int value);

    public ButtonAction close;

    public event ButtonAction cancelButton;
    public event ButtonActionInt confirmButton;
    public CountEntityBase entity;

    public InputField stack1;
    public Text group1Name;

    public InputField stack2;
    public Text group2Name;

    public Slider slider;

    /// <summary>
    /// Amount on the right side (group2). SliderChange always shows the left side as sumaryItem
    /// minus this value.
    /// </summary>
    public int count;
    public bool mirror;
    /// <summary>
    /// Combined count of the item across both groups. It is the upper bound for count and the
    /// slider's maxValue.
    /// </summary>
    public int sumaryItem;
    public int leftItemCount;
    public int rightItemCount;

    private static System.Collections.Generic.Dictionary<string, int> bkn;

    public GroupBase group1;
    public GroupBase group2;

    public static void Open(string title, CountEntityBase itemToSplit, GroupBase g1, GroupBase g2, ButtonAction cancelButton, ButtonActionInt confirmButton, bool toRight) {
        // A stack of 0 or 1 cannot be split, so the confirm callback gets the whole count at once
        // and no panel opens.
        if (itemToSplit.count < 2) {
            confirmButton(itemToSplit.count);
            return;
        }
        GameObject panel = GUIManager.GetPanel(GUIManager.Panels.MoveStack, title, nullIfWereOpen: true, layer: GUIManager.UILayer.LayerOverlays);
        // When GetPanel returns null, nothing is set up and neither callback is invoked.
        if (panel != null) {
            Text panelTitle = panel.FindByNameGetComponent<Text>("Heading");
            panelTitle.text = Localization.Translate(title, panel);
            MoveStack popup = panel.GetComponentInChildren<MoveStack>();
            if (popup != null) {
                popup.group1 = g1;
                popup.group2 = g2;
                popup.entity = itemToSplit;
                // Must run after group1, group2 and entity are assigned, because GetSumItemCount
                // reads all three.
                popup.sumaryItem = popup.GetSumItemCount();
                popup.close = delegate {
                    popup.ClosePanel();
                };
                popup.cancelButton = cancelButton;
                popup.confirmButton = confirmButton;

                GameObject stack = panel.FindByName("Stack1");
                popup.stack1 = stack.FindByNameGetComponent<InputField>("Count");
                popup.group1Name = stack.FindByNameGetComponent<Text>("Name");
                Image image = stack.FindByNameGetComponent<Image>("Image");
                image.sprite = itemToSplit.entity.GetIcon();
                popup.group1Name.text = g1.name;

                // While typing, the slider moves only for in-range numbers. Leaving the field
                // clamps the number and rewrites the text.
                popup.stack1.onValueChange.AddListener(delegate (string a) { popup.LeftValueSet(false); });
                popup.stack1.onEndEdit.AddListener(delegate (string a) { popup.LeftValueSet(true); });

                stack = panel.FindByName("Stack2");
                popup.stack2 = stack.FindByNameGetComponent<InputField>("Count");
                popup.group2Name = stack.FindByNameGetComponent<Text>("Name");
                image = stack.FindByNameGetComponent<Image>("Image");
                image.sprite = itemToSplit.entity.GetIcon();
                popup.group2Name.text = g2.name;

                popup.stack2.onValueChange.AddListener(delegate (string a) { popup.RightValueSet(false); });
                popup.stack2.onEndEdit.AddListener(delegate (string a) { popup.RightValueSet(true); });

                popup.count = itemToSplit.count;

                popup.slider = panel.FindByNameGetComponent<Slider>("Slider");
                popup.slider.maxValue = popup.sumaryItem;
                popup.slider.minValue = 0;
                popup.slider.wholeNumbers = true;
                // The listener rounds the slider value to an int before passing it on.
                popup.slider.onValueChanged.AddListener(delegate (float a) { popup.SliderChange(Mathf.RoundToInt(popup.slider.value)); });
                popup.slider.SetDirection(Slider.Direction.LeftToRight, true);
                // force makes sure slider.value is written even if count already equals the start
                // value. That can happen with toRight when no matching stack exists and count
                // equals sumaryItem.
                popup.SliderChange(toRight ? popup.sumaryItem : 0, force: true);
            }
        }
    }

    /// <summary>
    /// The stack is treated as left when its group is group1, otherwise as right. The other group
    /// is searched for an entity that Equals the same item. For example, 7 in group1 and 3 in
    /// group2 give leftItemCount 7, rightItemCount 3 and a return of 10.
    /// </summary>
    public int GetSumItemCount() {
        leftItemCount = 0;
        rightItemCount = 0;
        if (entity.entity.group.Get() == group1) {
            leftItemCount = entity.count;
            CountEntityBase entity2 = group2.entities.Find(delegate(CountEntityBase o) {
                return o.entity.Equals(entity.entity);
            });
            if (entity2 != null) {
                rightItemCount = entity2.count;
                return entity.count + entity2.count;
            }
        } else {
            rightItemCount = entity.count;
            CountEntityBase entity2 = group1.entities.Find(delegate (CountEntityBase o) {
                return o.entity.Equals(entity.entity);
            });
            if (entity2 != null) {
                leftItemCount = entity2.count;
                return entity.count + entity2.count;
            }
        }
        // No matching stack was found, so the opposite side's count stays 0.
        return entity.count;
    }

    public void ConfirmTransfer() {
        CountEntityBase left = null;
        CountEntityBase right = null;
        if (entity.entity.group.Get() == group1) {
            left = entity;
            CountEntityBase entity2 = group2.entities.Find(delegate (CountEntityBase o) {
                return o.entity.Equals(entity.entity);
            });
            if (entity2 != null) {
                right = entity2;
            }
        } else {
            right = entity;
            CountEntityBase entity2 = group1.entities.Find(delegate (CountEntityBase o) {
                return o.entity.Equals(entity.entity);
            });
            if (entity2 != null) {
                left = entity2;
            }
        }

        // Target split from the dialog. For example, sumaryItem 10 and count 6 give 4 on the left
        // and 6 on the right.
        leftItemCount = sumaryItem - count;
        rightItemCount = count;

        // Only one direction is applied. With a left stack of 7 and a target of 4,
        // group2.AddEntity receives the item with 3.
        if (left != null && left.count > leftItemCount) {
            group2.AddEntity(left.entity, left.count - leftItemCount);
        } else if (right != null && right.count > rightItemCount) {
            group1.AddEntity(right.entity, right.count - rightItemCount);
        }
    }

    /// <summary>
    /// Converts the left field's number into a right-side count, because SliderChange works only
    /// with the right amount.
    /// </summary>
    void LeftValueSet(bool forceCorrect) {
        if (!forceCorrect) {
            try {
                int result = Convert.ToInt32(stack1.text);
                if (result >= 0 && result <= sumaryItem)
                {
                    SliderChange(sumaryItem - result);
                }
            } catch { }
        } else {
            // If parsing fails, the current count is reused and SliderChange rewrites both fields
            // with valid values. For example, typing 15 with sumaryItem 10 clamps to 10, which
            // gives count 0.
            int result = count;
            try {
                result = Convert.ToInt32(stack1.text);
                result = Mathf.Clamp(result, 0, sumaryItem);
                result = sumaryItem - result;
            } catch { }
            SliderChange(result);
        }
    }

    /// <summary>
    /// Same as LeftValueSet, except the field's number already is the right-side count, so no
    /// inversion is needed.
    /// </summary>
    void RightValueSet(bool forceCorrect) {
        if (!forceCorrect) {
            try {
                int result = Convert.ToInt32(stack2.text);
                if (result >= 0 && result <= sumaryItem) {
                    SliderChange(result);
                }
            } catch { }
        } else {
            int result = count;
            try {
                result = Convert.ToInt32(stack2.text);
                result = Mathf.Clamp(result, 0, sumaryItem);
            } catch { }
            SliderChange(result);
        }
    }

    void SliderChange(int value, bool force = false) {
        // Writing slider.value raises the slider listener, which calls back into this method. The
        // guard skips that write when count is unchanged.
        if (force || count != value) {
            count = value;
            slider.value = count;
        }
        stack1.text = (sumaryItem - count).ToString();
        stack2.text = count.ToString();

        // Left and Left10 lower count, so they are disabled at 0. Right and Right10 are disabled
        // at sumaryItem.
        Button down = gameObject.FindByNameGetComponent<Button>("Left");
        down.interactable = count > 0;
        down = gameObject.FindByNameGetComponent<Button>("Left10");
        down.interactable = count > 0;
        down = gameObject.FindByNameGetComponent<Button>("Right");
        down.interactable = count < sumaryItem;
        down = gameObject.FindByNameGetComponent<Button>("Right10");
        down.interactable = count < sumaryItem;
    }

    protected override bool ButtonClick(Selectable button) {
        bool retVal =  base.ButtonClick(button);

        switch (button.name) {
            case "Left":
                // Every step is clamped to the range 0 to sumaryItem before it reaches
                // SliderChange.
                SliderChange(Mathf.Clamp(count - 1, 0, sumaryItem));
                break;
            case "Left10":
                SliderChange(Mathf.Clamp(count - 10, 0, sumaryItem));
                break;
            case "Right":
                SliderChange(Mathf.Clamp(count + 1, 0, sumaryItem));
                break;
            case "Right10":
                SliderChange(Mathf.Clamp(count + 10, 0, sumaryItem));
                break;
            case "CancelButton":
                if (cancelButton != null)
                    cancelButton();
                retVal = true;
                if (close != null)
                    close();
                break;
            case "ConfirmButton":
                // The transfer runs before the confirm callback, so the callback sees the groups
                // after AddEntity.
                ConfirmTransfer();
                if (confirmButton != null)
                    confirmButton(count);

                retVal = true;
                if (close != null)
                    close();
                break;
        }
        return retVal;
    }
}
