// Stand-in for Vectrosity (lines drawn on UI canvases, namespace Vectrosity): a VectorLine keeps its
// points and settings and can lay its points along a spline; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public enum LineType { Continuous }

    public enum Joins { Weld }

    public enum EndCap { Both }

    public class VectorLine
    {
        static readonly List<Canvas> canvasList = new List<Canvas>();
        static readonly Dictionary<string, (EndCap, Material, Texture2D, Texture2D)> endCaps = new Dictionary<string, (EndCap, Material, Texture2D, Texture2D)>();

        // Slot 0 is the lines' own canvas, made on first use; callers add their own after it.
        public static List<Canvas> canvases
        {
            get
            {
                if (canvasList.Count == 0)
                    canvasList.Add(null);
                if (canvasList[0] == null)
                    canvasList[0] = new GameObject("VectorCanvas").AddComponent<Canvas>();
                return canvasList;
            }
        }

        public static Transform VectorRootGO;

        public string name;
        public List<Vector2> points;
        public Material material;
        public float lineWidth;
        public LineType lineType;
        public Joins joins;
        public int canvasID;
        public bool useViewportCoords = true;

        public VectorLine(string name, Vector2[] points, Material material, float width, LineType lineType, Joins joins)
        {
            this.name = name;
            this.points = new List<Vector2>(points);
            this.material = material;
            lineWidth = width;
            this.lineType = lineType;
            this.joins = joins;
        }

        public static void SetEndCap(string name, EndCap capType, Material material, Texture2D frontTexture, Texture2D backTexture)
        {
            endCaps[name] = (capType, material, frontTexture, backTexture);
        }

        public static void Destroy(ref VectorLine line)
        {
            line = null;
        }

        // Lays all the line's points along a Catmull-Rom spline through splinePoints, first to last.
        public void MakeSpline(Vector2[] splinePoints)
        {
            int n = points.Count, segments = splinePoints.Length - 1;
            for (int i = 0; i < n; i++)
            {
                float t = n > 1 ? (float)i / (n - 1) * segments : 0;
                int s = Math.Min((int)t, segments - 1);
                t -= s;
                Vector2 p0 = splinePoints[Math.Max(s - 1, 0)], p1 = splinePoints[s], p2 = splinePoints[s + 1], p3 = splinePoints[Math.Min(s + 2, segments)];
                points[i] = new Vector2(CatmullRom(p0.x, p1.x, p2.x, p3.x, t), CatmullRom(p0.y, p1.y, p2.y, p3.y, t));
            }
        }

        static float CatmullRom(float a, float b, float c, float d, float t)
        {
            return 0.5f * (2 * b + (c - a) * t + (2 * a - 5 * b + 4 * c - d) * t * t + (3 * b - a - 3 * c + d) * t * t * t);
        }

        // Nothing is drawn.
        public void Draw() { }
    }
}
