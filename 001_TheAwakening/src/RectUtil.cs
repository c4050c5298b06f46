/*
 * Computes the overlap of rectangle a with toArea; when the two do not overlap, it returns a
 * zero-sized rectangle at the origin.
 */
using UnityEngine;

public class RectUtil 
{
	public static Rect CLip(Rect a, Rect toArea)
	{
		float x1 = Mathf.Max(a.x, toArea.x);
		float x2 = Mathf.Max(a.y, toArea.y);
		float y1 = Mathf.Min(a.x + a.width, toArea.x + toArea.width);
		float y2 = Mathf.Min(a.y + a.height, toArea.y + toArea.height);
		if (x1 < y1 && x2 < y2)
		{
			return Rect.MinMaxRect(x1,x2,y1,y2);
		}
		return new Rect(0,0,0,0);
	}
}
