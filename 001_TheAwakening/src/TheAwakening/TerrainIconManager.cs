/*
 * Renders the currently selected hex with an attached camera into a 256×256 RenderTexture, then
 * copies the result into a Texture2D that GetImage returns. LateUpdate re-renders only when the
 * selection moves or the hex's lastUpdateTime changes. The camera's render triggers OnPostRender,
 * which reads the pixels.
 */
using UnityEngine;
using TheAwakening;

namespace TheAwakening
{
public class TerrainIconManager : MonoBehaviour
{
	private const int texuteSize = 256;
	/// <summary>
	/// Starts at a fixed coordinate, with updateTime at 0, that the selection is compared against.
	/// </summary>
	private HoneyFramework.Vector3i position = new HoneyFramework.Vector3i(3,3,3);
	private static TerrainIconManager instance;
	private Camera iconCamera;
	
	private RenderTexture rt;
	private Texture2D texture;
	
	private float updateTime;
	
	protected void Awake()
	{
		
		// The RenderTexture has no depth buffer (depth 0), and the readback texture is RGB24, so
		// alpha is dropped.
		rt = new RenderTexture(texuteSize, texuteSize, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
		texture = new Texture2D(texuteSize, texuteSize, TextureFormat.RGB24, false);
	}
	
	protected void Start()
	{
		// Until Start runs, GetImage returns null and UpdateIt does nothing. If several instances
		// exist, the last one started is used.
		instance = this;
	
		iconCamera = GetComponent<Camera>();
		iconCamera.targetTexture = rt;
	}
	
	protected static void UpdateIt()
	{
		if (instance == null)
		{
			return;
		}
		instance.RenderIcon();
	}
	
	protected void LateUpdate()
	{
		UpdateIt();
	}

	private void RenderIcon()
	{
		if (HoneyFramework.World.instance == null || HoneyFramework.World.instance.status != HoneyFramework.World.Status.WORLD_READY || Gameplay.IsGameplayBusy())
		{
			return;
		}
		
		HoneyFramework.Hex h = HoneyFramework.World.GetInstance().GetHexAt(position);
		if (position != Gameplay.SelectedPosition || (h != null && h.lastUpdateTime != updateTime)) 
		{
			HoneyFramework.Vector3i hexPos = Gameplay.SelectedPosition;
			Vector3 wPos = HoneyFramework.HexCoordinates.HexToWorld3D(hexPos);
			
			wPos.y = HoneyFramework.World.GetWorldHeightAt(wPos);
			
			// Moves the parent object, which carries this camera, to the hex's world position at
			// terrain height.
			transform.parent.position = wPos; 
		
			// Renders on demand. OnPostRender then runs for this camera and copies its target into
			// texture.
			iconCamera.Render();
			
			position = hexPos;
			
			HoneyFramework.Hex newH = HoneyFramework.World.GetInstance().GetHexAt(position);
			// Uses 0 when no hex exists there.
			updateTime = (newH != null) ? newH.lastUpdateTime : 0;
		}
	}
	
	private void OnPostRender()
	{
		texture.wrapMode = TextureWrapMode.Clamp;
		texture.ReadPixels(new Rect(0, 0, texuteSize, texuteSize), 0, 0);
        // Apply uploads the pixels read on the CPU, so users of GetImage see the new frame.
        texture.Apply();
	}
	
	public static Texture2D GetImage()
	{
		if (instance == null)
		{
			return null;
		}
		return instance.texture;
	}
}
}
