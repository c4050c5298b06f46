/*
 * Moves the map camera each frame from keyboard axes, touch drag, mouse drag and scroll wheel,
 * easing height toward a clamped target and tilting with height. Mouse drags and CenterAt requests
 * share mouseNavigationBuffer, which Update drains by 13% per frame, so re-centring glides unless
 * gameplay panels are open. Settings events toggle SSAO, antialiasing and shadows of the
 * "Directional light" object; the listeners registered in Start are removed in OnDestroy. While
 * Theodor reports states "A2" or "A3", movement and zoom amounts are sent as events. Camera height
 * also sets the terrain chunks' tessellation.
 */
using System;
using HoneyFramework;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

namespace TheAwakening
{
    public class CameraControler : Singleton<CameraControler>
    {
        public SESSAO ssao;
        public Antialiasing antiAliasing;

        Vector2 mousePosition;


        public float speed               = 1.7f;
        /// <summary>
        /// Height change per frame while easing toward targetHeight; one scroll notch moves the
        /// target by four steps, 2.4 units.
        /// </summary>
        float        zoomWhelHeightStep  = 0.6f;
        public float targetHeight        = 7.4f;
        public float targetMaxHeight     = 20f;
        public float targetMinHeight     = 5f;
        /// <summary>
        /// Pitch in degrees at minimum and maximum height.
        /// </summary>
        private float maxAngle = 70;
        private float minAngle = 35;


        Vector2 mouseNavigationBuffer;
        /// <summary>
        /// Ground plane at y = 0, used to find the point under the screen centre.
        /// </summary>
        UnityEngine.Plane plane = new UnityEngine.Plane(Vector3.up, Vector3.zero);

        public static CameraControler GetInstance()
        {

            CameraControler cc = Singleton<CameraControler>.Instance;
            if (cc == null)
            {
                Debug.LogError("Missing Camera Controller at this stage!");
            }

            return cc;
        }


        public float GetZoomScalar()
        {
            // Gives 0 at minimum height and 1 at maximum, e.g. y = 12.5 gives 0.5.
            return (this.transform.position.y - targetMinHeight) / (targetMaxHeight - targetMinHeight);
        }

        void Start()
        {
            GetComponent<Camera>().depthTextureMode = DepthTextureMode.Depth;
            // Passing this links each listener to this object so OnDestroy can remove them all.
            MHEventSystem.RegisterListener(SettingsScreen.SettingsBool.ToggleAO, ToggleAO, this);
            MHEventSystem.RegisterListener(SettingsScreen.SettingsBool.ToggleAA, ToggleAA, this);
            MHEventSystem.RegisterListener(SettingsScreen.SettingsInt.MapQuality, ToggleShadows, this);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            MHEventSystem.UnRegisterListenersLinkedToObject(this);
        }

        void ToggleAO(object obj, EventArgs e)
        {
            if (ssao != null)
            {
                HoneyFramework.HoneyEvent<bool> he = e as HoneyFramework.HoneyEvent<bool>;
                ssao.enabled = he.t0;
            }
        }

        void ToggleAA(object obj, EventArgs e)
        {
            if (antiAliasing != null)
            {
                HoneyFramework.HoneyEvent<bool> he = e as HoneyFramework.HoneyEvent<bool>;
                antiAliasing.enabled = he.t0;
            }
        }

        void ToggleShadows(object obj, EventArgs e)
        {
            HoneyFramework.HoneyEvent<int> he = e as HoneyFramework.HoneyEvent<int>;
            GameObject go = GameObjectUtils.FindByName("Directional light");

            if (go != null && he != null)
            {
                switch (he.t0)
                {
                    // Quality 0 gives no shadows, 1 hard, 2 soft, any other value hard.
                    case 0:  go.GetComponent<Light>().shadows = LightShadows.None;       break;
                    case 1:  go.GetComponent<Light>().shadows = LightShadows.Hard;       break;
                    case 2:  go.GetComponent<Light>().shadows = LightShadows.Soft;       break;
                    default: go.GetComponent<Light>().shadows = LightShadows.Hard;       break;
                }
            }
        }


        void Update()
        {
            // Input is ignored while no world exists or panels or help are open.
            if (World.instance == null || GUIManager.GameplayActivePanelsOpen() || Help.isOpen) return;

            Vector3 pos = transform.position;
            Vector3 oldPos = pos;

            float forward = Input.GetAxis("Vertical") * this.speed;
            float side = Input.GetAxis("Horizontal") * this.speed;

            if (Input.touchCount > 0)
            {

                Vector2 delta = Input.GetTouch(0).deltaPosition;

                // Negated so the map follows the finger.
                forward += -delta.y;
                side += -delta.x;

            }

            // Slider s gives 0.2 + 2s, e.g. 0.5 gives 1.2, so key movement per frame is axis × 1.7
            // × 0.15 × 1.2.
            float mapScrollSpeed = 0.2f + (SettingsScreen.GetFloat(SettingsScreen.SettingsFloat.MapScrollSpeedSlider) * 2);
            forward *= 0.15f * mapScrollSpeed;
            side *= 0.15f * mapScrollSpeed;

            pos.x = pos.x + side;
            pos.z = pos.z + forward;

            if (Theodor.IsState("A2"))
            {
                // Only positive movement on either axis is reported.
                if (forward > 0.01f || side > 0.01f)
                {
                    MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT, this, new HoneyFramework.HoneyEvent<string, float>("A2", (forward + side) * 0.4f));
                }
            }

            if (Input.GetMouseButton(0) || Input.GetMouseButton(2))
            {
                // Compares with the position stored at the end of last frame and scales by height,
                // so a drag covers more ground when zoomed out.
                Vector2 mouseDelta = new Vector2(mousePosition.x - Input.mousePosition.x, mousePosition.y - Input.mousePosition.y);
                mouseDelta = 0.01f * pos.y * mouseDelta;
                // Each axis is replaced only by a larger delta, so a fast stroke overrides slower
                // leftover motion.
                if (Math.Abs(mouseDelta.x) > Math.Abs(mouseNavigationBuffer.x)) mouseNavigationBuffer.x = mouseDelta.x * mapScrollSpeed;
                if (Math.Abs(mouseDelta.y) > Math.Abs(mouseNavigationBuffer.y)) mouseNavigationBuffer.y = mouseDelta.y * mapScrollSpeed;
                if (Theodor.IsState("A2"))
                {
                    MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT, this, new HoneyFramework.HoneyEvent<string, float>("A2", mouseNavigationBuffer.magnitude * 0.1f));
                }
            }
            mousePosition = Input.mousePosition;

            if (mouseNavigationBuffer.x != 0 || mouseNavigationBuffer.y != 0)
            {                
                // Below a length of 0.02 the rest is applied at once and cleared; otherwise 13%
                // moves per frame, e.g. 1.0 moves 0.13 and leaves 0.87.
                if (mouseNavigationBuffer.sqrMagnitude < 0.0004f)
                {
                    pos.x += mouseNavigationBuffer.x;
                    pos.z += mouseNavigationBuffer.y;
                    mouseNavigationBuffer = Vector2.zero;
                }
                else
                {
                    Vector2 movenow = 0.13f * mouseNavigationBuffer;
                    pos.x += movenow.x;
                    pos.z += movenow.y;
                    mouseNavigationBuffer -= movenow;
                }
            }


            if (Input.mouseScrollDelta.y != 0)
            {
                // Scrolling up lowers the target, zooming in; the clamp keeps it between 5 and 20.
                targetHeight -= 4 * zoomWhelHeightStep * Input.mouseScrollDelta.y;
                targetHeight = Mathf.Clamp(targetHeight, targetMinHeight, targetMaxHeight);

                if (Theodor.IsState("A3"))
                {
                    MHEventSystem.TriggerEvent(MHEvent.Name.THEODOR_EVENT, this, new HoneyFramework.HoneyEvent<string, float>("A3", Input.mouseScrollDelta.y * 0.4f));
                }
            }

            //smooth movement of camera and keep it in bounds
            if (Mathf.Abs(pos.y - targetHeight) < this.zoomWhelHeightStep) pos.y = targetHeight;
            else if (pos.y > targetHeight) pos.y -= this.zoomWhelHeightStep;
            else if (pos.y < targetHeight) pos.y += this.zoomWhelHeightStep;          

            transform.position = pos;
            UpdateTeselationLevel(pos.y);

            // Normalised height goes through a sine, so tilt changes fastest near the ground: 35°
            // at minimum, 70° at maximum, about 59.7° halfway.
            float totalHeightDi = targetMaxHeight - targetMinHeight;
            float angleRange = maxAngle - minAngle;
            float heightFromMin = pos.y - targetMinHeight;
            float normalized = heightFromMin / totalHeightDi;
            float sine = Mathf.Sin(normalized * Mathf.PI * 0.5f);
            Quaternion rotation = Quaternion.Euler(new Vector3(sine * angleRange + minAngle, 0, 0));
            transform.rotation = rotation;

            if (oldPos != pos)
            {
                // Listeners are notified only when the position actually changed.
                MHEventSystem.TriggerEvent(MHEvent.Name.CAMERA_MOVED, null, null);
            }
        }

        void UpdateTeselationLevel(float height)
        {


            // 20 - height/2 clamped to 3.1..16 and truncated: height 7.4 gives 16, height 20 gives
            // 10.
            int teselationLevel = (int)Mathf.Max(3.1f, Mathf.Min(16, 20 - height / 2));

            foreach (var chunk in World.GetInstance().chunks)
            {
                if (chunk.Value.chunkObject != null)
                {
                    MeshRenderer mr = chunk.Value.chunkObject.GetComponent<MeshRenderer>();
                    mr.material.SetInt("_Tess", teselationLevel);
                }
            }
        }

        public void CenterAt(Vector3i pos)
        {

            // Uses the main camera's ray through the screen centre.
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));

            float distance = 100;
            if (World.instance != null && World.instance.status == World.Status.WORLD_READY && plane.Raycast(ray, out distance))
            {
                Vector3 hit = ray.GetPoint(distance);
                Vector3i centerHit = HexCoordinates.GetHexCoordAt(hit);

                // The hex difference becomes a world offset whose x and y map to world x and z.
                Vector3i fromCenter = pos - centerHit;

                Vector2 delta = HexCoordinates.HexToWorld(fromCenter);

                // With panels open Update returns early and would never drain the buffer, so the
                // camera jumps instead.
                if (GUIManager.GameplayActivePanelsOpen())
                {
                    Vector3 preZoom = transform.position;
                    transform.position = new Vector3(preZoom.x + delta.x, preZoom.y, preZoom.z + delta.y);
                }
                else {
                    mouseNavigationBuffer = delta;
                }
            }

        }


		public void CenterAtFloat(Vector3 pos) {
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));

			float distance = 100;
			if (World.instance != null && World.instance.status == World.Status.WORLD_READY && plane.Raycast(ray, out distance)) {
				Vector3 hit = ray.GetPoint(distance);

				Vector3 fromCenter = pos - hit;

				if (GUIManager.GameplayActivePanelsOpen()) {
					Vector3 preZoom = transform.position;
					transform.position = new Vector3(preZoom.x + fromCenter.x, preZoom.y, preZoom.z + fromCenter.z);
				} else {
					// Converting to a Vector2 keeps x and y, here the world x and z.
					mouseNavigationBuffer = new Vector3(fromCenter.x, fromCenter.z);
				}
			}
		}
        

		public void SetupSpecialEffects(bool enabled)
        {
            if (ssao != null) {
                // An effect is enabled only if both its setting and the argument allow it.
                if (SettingsScreen.GetBool(SettingsScreen.SettingsBool.ToggleAO.ToString()))
                {
                    ssao.enabled = enabled;
                }
                else
                {
                    ssao.enabled = false;
                }
            }

            if (antiAliasing != null)
            {
                if (SettingsScreen.GetBool(SettingsScreen.SettingsBool.ToggleAA.ToString()))
                {
                    antiAliasing.enabled = enabled;
                }
                else
                {
                    antiAliasing.enabled = false;
                }
            }

            // Activates the world's "Plane" child and sets its height to -0.3.
            GameObject go = GameObjectUtils.FindByName(World.GetInstance().gameObject, "Plane");
            go.SetActive(true);
            var pos = go.transform.position;
            pos.y = -0.3f;
            go.transform.position = pos;

            if (ssao != null)
                ssao.radius = 0.33f;
        }

    }
}
