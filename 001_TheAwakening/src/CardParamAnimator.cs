/*
 * Animates the offense and defense numbers on a card's UI object when a boost or damage changes
 * them. Each public method wraps its arguments in a HoneyEvent and starts a coroutine that colors
 * the text by the direction of change and scales it up. The coroutine then counts from the card's
 * current value to the new one with SmoothStep over animationTime, writes the exact final value,
 * and sets a color for the resulting state. Because it reads the card's current values before its
 * first yield, callers must start it before storing the new boost on the Card.
 */
using UnityEngine;
using System.Collections;
using HoneyFramework;
using TMPro;
using GoogleFu;

public class CardParamAnimator : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances. Each strength animation sets it, and defense animations reuse it
    /// without reading the setting. Example: slider 0.5 gives 3.5 - 1.85 = 1.65 seconds.
    /// </summary>
    private static float animationTime = 0.6f;

    /// <summary>
    /// Offense text scale, captured once per component, so overlapping animations restore the real
    /// size rather than an already enlarged one.
    /// </summary>
    private Vector3 offenseBaseScale;
    private bool offenseBaseScaleSet;

	private IEnumerator CAnimateStrength(HoneyEvent<Card, int> data)
    {
        float speed = SettingsScreen.GetFloat(SettingsScreen.SettingsFloat.AnimSpeedSlider);
        // Slider 0 gives 3.3 seconds, slider 1 gives 0 seconds, so the loop may not run; the
        // final value is written after the loop.
        animationTime = 3.5f - (speed * 3.3f + 0.2f);

        Card source = data.t0;
        // Read before the first yield, so it still holds the old boost when the caller stores the
        // new one after starting this.
        int from = source.GetOffense() + source.offenseBoost;

        TextMeshProUGUI textComponent = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(gameObject, "OffenseValue");

        if (textComponent != null)
        {
            // data.t1 is the new boost, added to base offense; the color stays unchanged when the
            // value is equal.
            int to = source.GetOffense() + data.t1;

            if (to < from)
            {
                textComponent.color = MHColors.Get(Colors.rowIds.COLOR_RED_LOSE);
            }
            else if (to > from)
            {
                textComponent.color = MHColors.Get(Colors.rowIds.COLOR_GREEN_GAIN);
            }

            // Scale is restored after the loop to the scale captured before the first animation.
            if (!offenseBaseScaleSet)
            {
                offenseBaseScale = textComponent.transform.localScale;
                offenseBaseScaleSet = true;
            }
            Vector3 maxScale = offenseBaseScale;
            textComponent.transform.localScale = maxScale * 1.2f;

            float timeProgression = 0f;
            while (timeProgression < animationTime)
            {
                timeProgression += Time.deltaTime;

                // Clamped so the last frame does not overshoot, while SmoothStep eases the count
                // between the two values.
                float progress = Mathf.Min(1f, 
                    timeProgression / animationTime);

                textComponent.text = Mathf.RoundToInt(
                    Mathf.SmoothStep(from, to, progress)).ToString();

                yield return null;
            }

            textComponent.transform.localScale = maxScale;
            textComponent.text = to.ToString();
            // The final color reflects the stored boost, which by now is the new one: black for
            // none, green for a bonus, red for a penalty.
            if (source.offenseBoost == 0)
            {
                textComponent.color = MHColors.Get(Colors.rowIds.COLOR_BLACK_FONT);
            }
            else if (source.offenseBoost > 0)
            {
                textComponent.color = MHColors.Get(Colors.rowIds.COLOR_GREEN_GAIN);
            }
            else if (source.offenseBoost < 0)
            {
                textComponent.color = MHColors.Get(Colors.rowIds.COLOR_RED_LOSE);
            }
        }
    }

    private IEnumerator CAnimateDefense(HoneyEvent<Card, int, int> data, bool animScale)
    {
        Card source = data.t0;
        // from is the currently shown defense and fromBoost the old bonus, both read before the
        // caller stores new values.
        int from = source.GetDefense();
        int to = data.t1;

        int fromBoost = source.defenseBoost;
        int toBoost = data.t2;

        TextMeshProUGUI textComponent = GameObjectUtils.FindByNameGetComponent<TextMeshProUGUI>(gameObject, "DefenseCurrent");

        if (textComponent != null)
        {
            // Any drop in value or bonus shows red first; green needs a rise and no drop.
            if (toBoost < fromBoost || to < from)
            {
                textComponent.color = MHColors.Get(Colors.rowIds.COLOR_RED_LOSE);
            }
            else if (toBoost > fromBoost || to > from)
            {
                textComponent.color = MHColors.Get(Colors.rowIds.COLOR_GREEN_GAIN);
            }

            Vector3 maxScale = textComponent.transform.localScale;
            // List items pass false, so only the animated card object grows.
            if (animScale)
                textComponent.transform.localScale = maxScale * 1.2f;

            float timeProgression = 0f;
            while (timeProgression < animationTime)
            {
                timeProgression += Time.deltaTime;

                float progress = Mathf.Min(1f, timeProgression / animationTime);
                int bonusDef = Mathf.RoundToInt(
                    Mathf.SmoothStep(fromBoost, toBoost, progress));

                // The bonus appears as a +N suffix only while the animated bonus is positive.
                if (bonusDef > 0)
                {
                    textComponent.text = Mathf.RoundToInt(
                    Mathf.SmoothStep(from, to, progress)).ToString()
                    + "+"
                    + bonusDef.ToString();
                }
                else
                {
                    textComponent.text = Mathf.RoundToInt(
                    Mathf.SmoothStep(from, to, progress)).ToString();
                }

                yield return null;
            }

            if (animScale)
                textComponent.transform.localScale = maxScale;
            textComponent.text = toBoost > 0
                ? to.ToString() + "+" + toBoost.ToString()
                : to.ToString();
            // Final color: green for any bonus, red when damaged below maximum, black otherwise.
            if (toBoost > 0)
            {
                textComponent.color = MHColors.Get(Colors.rowIds.COLOR_GREEN_GAIN);
            }
            else if (to < source.GetMaxDefense())
            {
                textComponent.color = MHColors.Get(Colors.rowIds.COLOR_RED_LOSE);
            }
            else
            {
                textComponent.color = MHColors.Get(Colors.rowIds.COLOR_BLACK_FONT);
            }
        }
        else
        {
            Debug.LogError("Missing text component!");
        }
    }

    /// <summary>
    /// newValue is the offense boost, not the total.
    /// </summary>
    public void AnimateStrength(Card source, int newValue)
    {
        HoneyEvent<Card, int> data = new HoneyEvent<Card, int>(source, newValue);
        StartCoroutine(CAnimateStrength(data));
    }

    /// <summary>
    /// newValue is the absolute defense to show and newValueBonus the new bonus.
    /// </summary>
    public void AnimateDefense(Card source, int newValue, int newValueBonus, bool animScale)
    {
        HoneyEvent<Card, int, int> data = new HoneyEvent<Card, int, int>(source, newValue, newValueBonus);
        StartCoroutine(CAnimateDefense(data, animScale));
    }
}
