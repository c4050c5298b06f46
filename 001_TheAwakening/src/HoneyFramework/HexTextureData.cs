/*
 * Keeps a texture that stores per-hex data, one pixel per hex, addressed by the hex's x and y with
 * dataType as a column offset. SetHexData only writes pixels and marks the texture dirty.
 * LateUpdate then uploads all pending writes once per frame and raises HEX_DATA_TEXTURE_UPDATED,
 * so listeners see each frame's writes as a single batch. The static helpers all go through the
 * one instance stored in Awake.
 */
using UnityEngine;


namespace HoneyFramework
{
	/// <summary>
	/// Holds data for positions of hexes.
	/// </summary>
	public class HexTextureData : MonoBehaviour
	{
		public static HexTextureData instance;
		
		public GameObject debugDisplay;
		private Texture2D dataTexture;
		private Color[] colorData;
		private bool dirty = false;

		//size not safe to change without additional code
		private int textureSize = 128;
		/// <summary>
		/// Pixels reserved per hex along x. With 1, the texture is 128 by 128, and any dataType
		/// other than 0 lands on a neighbouring hex's column.
		/// </summary>
		private int blocksPerHex = 1;
		

		public int GetWidth()
		{
			return textureSize * blocksPerHex;
		}

		public int GetHeight()
		{
			return textureSize;
		}

		void Awake()
		{
			instance = this;
			
			dataTexture = new Texture2D(GetWidth(), GetHeight(), TextureFormat.ARGB32, false);
			// A new Color array holds all-zero components, so the texture starts out fully
			// transparent black.
			colorData = new Color[GetWidth()*GetHeight()];
			dataTexture.SetPixels(colorData);
			dataTexture.Apply();
			dirty = false;
		}

		public void Clear()
		{
			colorData = new Color[GetWidth() * GetHeight()];
			dataTexture.SetPixels(colorData);
			dataTexture.Apply();
		}

		public static void ClearData()
		{
			if (instance != null)
			{
				instance.Clear();
			}
		}

		public static Texture2D GetDataTexture()
		{
			return instance.dataTexture;
		}

		public static Vector4 GetDataTextureSettings()
		{
			return new Vector4(instance.GetWidth(), instance.GetHeight(), instance.blocksPerHex);
		}

		public static void MarkAsDirtyDataTexture()
		{
			if (instance != null)
			{
				instance.dirty = true;
			}
		}
		
		public static void SetHexData(Vector3i hexPosition, int dataType, Color data)
		{
			if (instance != null)
			{
				// A negative coordinate wraps once to the far edge: with width 128, x = -3 becomes
				// 125. Only a single width or height is added.
				int x = hexPosition.x * instance.blocksPerHex + dataType;
				int y = hexPosition.y;

				if (x < 0)
				{
					x = instance.GetWidth() + x;
				}
				if (y < 0)
				{
					y = instance.GetHeight() + y;
				}

				Color old = instance.dataTexture.GetPixel(x,y);
				// Comparing with the stored pixel means an unchanged value neither marks the
				// texture dirty nor triggers another upload and event.
				if (data != old)
				{
					instance.dataTexture.SetPixel(x, y, data);
					instance.dirty = true;
				}
			}
		}

		void LateUpdate()
		{
			if (dirty)
			{
				dataTexture.Apply();
				dirty = false;
				// Raised only after Apply, so listeners read the uploaded data.
				MHEventSystem.TriggerEvent(MHEvent.Name.HEX_DATA_TEXTURE_UPDATED, this, null);

				if (debugDisplay != null)
				{
					MeshRenderer mr = debugDisplay.GetComponent<MeshRenderer>();
					mr.material.mainTexture = dataTexture;
				}
			}
		}
	}
}
