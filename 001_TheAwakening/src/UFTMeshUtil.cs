/*
 * Mesh helpers. One builds a new GameObject holding a flat width-by-height quad centred on its
 * origin in the XY plane. The other returns a GameObject's mesh, choosing the shared asset in the
 * editor and a per-object mesh at runtime.
 */
using UnityEngine;

public class UFTMeshUtil : MonoBehaviour {

	public static GameObject createPlane (float width, float height) {

		GameObject surface = new GameObject();
		Renderer r = (Renderer) surface.AddComponent(typeof(MeshRenderer));
		MeshFilter mf = (MeshFilter) surface.AddComponent(typeof(MeshFilter));
		
		Mesh mesh = new Mesh();
		Vector3 pos = Vector3.zero;

		// Six vertices, none shared: v0 is the bottom-left corner (-w/2, -h/2), v1 top-left, v2
		// and v3 bottom-right, v4 top-right, and v5 top-left again; for width 2 and height 1, v0
		// is (-1, -0.5) and v4 is (1, 0.5).
		Vector3[] vertices = new Vector3 [6];
		// Both triangles wind the same way, so they face the same side.
		int[] triangles = new int [6] {  0, 1, 2,  3, 5, 4 };

		// Each UV matches its vertex's corner, so the full texture is mapped across the quad.
		Vector2[] uv = new Vector2 [6] {
			new Vector2(0, 0), new Vector2(0, 1), new Vector2(1, 0),
			new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1)
		};
		
		pos.x -= width/2;
		                
		pos.y -= height/2;

		vertices[0] = pos;
		pos.y += height;
		vertices[1] = pos;
		pos.x += width;
		pos.y -= height;
		vertices[2] = pos;
		vertices[3] = pos;
		pos.y += height;
		vertices[4] = pos;
		pos.x -= width;
		vertices[5] = pos;

		mesh.vertices = vertices;
		mesh.uv = uv;
		mesh.triangles = triangles;  
			
		mesh.RecalculateBounds();
		mesh.RecalculateNormals();

		mf.sharedMesh = mesh;
		return surface;
	
	} 

	public static Mesh getObjectMesh(GameObject gameObject) {
		MeshFilter mf = gameObject.GetComponent<MeshFilter>();
		Mesh outMesh;
		// In the editor the shared asset is returned; at runtime MeshFilter.mesh gives the object
		// its own instance, so edits do not reach other users of that mesh.
		if(Application.isEditor)
			outMesh = mf.sharedMesh;
		else
			outMesh = mf.mesh;

		return outMesh;
	}

}
