/*
 * Keeps a RectTransform at the width:height ratio given by width and height. Depending on
 * keepByHeight, it drives either the width from the current height or the height from the current
 * width. Start caches the RectTransform and applies the shape once. LateUpdate reapplies it only
 * when the driving dimension differs from the value cached at the last update.
 */
using UnityEngine;

public class ShapeController : MonoBehaviour {

    public float width;
    public float height;
    public float curentWidth;
    public float curentHeight;

    RectTransform rt;
    public bool keepByHeight = true;

    void Start() {
        rt = GetComponent<RectTransform>();
        Debug.Log(rt.rect + " and " + curentHeight + " and " + height);
        UpdateShape();
    }

    void UpdateShape() {
        if (keepByHeight) {

            // Example: width 4, height 3 and a rect 300 high give a ratio of 100 and a target of
            // 400, which is written to offsetMax.x.
            float heightRation = rt.rect.height / height;
            float targetWidth = width * heightRation;
            // Cached before the width is changed, so LateUpdate reacts only to later height
            // changes, not to this update's own result.
            curentHeight = rt.rect.height;
            Vector2 off = rt.offsetMax;
            off.x = targetWidth;

            rt.offsetMax = off;
        } else {
            float widthRation = rt.rect.width / width;
            float targetHeigth = height * widthRation;
            curentWidth = rt.rect.width;
            Vector2 off = rt.offsetMax;
            off.y = targetHeigth;

            rt.offsetMax = off;
        }
    }

    public void LateUpdate() {
        if (keepByHeight) {
            if (rt.rect.height != curentHeight) {
                UpdateShape();
            }
        } else {
            if (rt.rect.width != curentWidth) {
                UpdateShape();
            }
        }
    }
}
