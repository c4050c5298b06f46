/*
 * A singleton component that draws curved Vectrosity lines between two points in a UI canvas,
 * choosing the material by mode. InitializeCanvas has to register the canvas first, because every
 * arrow is drawn on the canvas index it stores.
 */
using UnityEngine;
using Vectrosity;

public class UICurvedArrow : Singleton<UICurvedArrow>
{
    public enum Mode
    {
        Normal,
        NormalConditional,
        Selected,
        SelectedConditional,
        MAX
    }

    public Material lineMaterial;
    public Material lineMaterialConditional;//addtion to indicate conditions

    public Material selectedLineMaterial;
    public Material selectedLineMaterialConditional;//addtion to indicate conditions

    public Texture2D frontTex;
    public Texture2D backTex;
    /// <summary>
    /// Shared by all arrows, and set only when InitializeCanvas appends a canvas.
    /// </summary>
    static int canvasIndex = 0;

    void Start()
    {
        VectorLine.SetEndCap("arrow", EndCap.Both, lineMaterial, frontTex, backTex);
    }

    public static void InitializeCanvas(GameObject go)
    {
        var canvas = go.GetComponentInParent<Canvas>();
        if(canvas == null)
        {
            canvas = go.AddComponent<Canvas>();
        }
        if (canvas != null)
        {
            // Slot 1 is reused once it exists; otherwise the canvas is appended, and canvasIndex
            // becomes 1 only if exactly one canvas was registered before.
            if(VectorLine.canvases.Count > 1)
            {
                VectorLine.canvases[1] = canvas;
            }
            else
            {
                canvasIndex = VectorLine.canvases.Count;
                VectorLine.canvases.Add(canvas);
            }
            VectorLine.VectorRootGO = go.transform;
        }

        if(canvasIndex != 1)
        {
            Debug.Log("Canvas should always be 1 and is " + canvasIndex);
        }
    }

    public static VectorLine CreateArrow(Vector2 from, Vector2 to, Mode mode)
    {
        return Instance.CreateArrowLoc(from, to, mode);
    }
    public VectorLine CreateArrowLoc(Vector2 from, Vector2 to, Mode mode)
    { 
        Material material;
        switch (mode)
        {
            case Mode.Normal:
                material = lineMaterial;
                break;
            case Mode.NormalConditional:
                material = lineMaterialConditional;
                break;
            case Mode.Selected:
                material = selectedLineMaterial;
                break;
            case Mode.SelectedConditional:
                material = selectedLineMaterialConditional;
                break;
            default:
                material = lineMaterial;
                break;
        }

        // 50 points along the curve, 10 units wide; MAX and any other value fall back to
        // lineMaterial above.
        VectorLine retLi = new VectorLine("Arrow", new Vector2[50], material, 10, LineType.Continuous, Joins.Weld);
        retLi.canvasID = canvasIndex;
        retLi.useViewportCoords = false;
       
        Vector2 c1, c2;
        float xDelta = 30;
        float horzDistance = to.x - from.x;
        // Ends more than 30 apart horizontally get interior points 30 units inward; closer ends
        // put both at the horizontal midpoint. Example: from.x 0 to to.x 100 gives 30 and 70, and
        // to.x 20 gives 10 and 10. Ends under 0.3 apart take the 30-unit offset, which bends the
        // line sideways.
        if(Mathf.Abs(horzDistance) > xDelta || Mathf.Abs(horzDistance) < xDelta * 0.01f)
        {
            c1 = from + new Vector2(horzDistance > 0 ? xDelta : - xDelta, 0);
            c2 = to + new Vector2(horzDistance > 0 ? -xDelta : xDelta, 0);
        }
        else
        {
            c1 = from + new Vector2(horzDistance * 0.5f, 0);
            c2 = to + new Vector2(horzDistance * -0.5f, 0);
        }

        // The spline runs through these points from the target back to the start.
        var curvePoints = new Vector2[] { to, c2, c1, from };
        retLi.MakeSpline(curvePoints);
        retLi.Draw();
        return retLi;
    }
}
