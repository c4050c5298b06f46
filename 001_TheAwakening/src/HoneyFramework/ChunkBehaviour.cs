/*
 * Connects a chunk's GameObject to the global event system. It subscribes to ambient-light changes
 * on Awake, and on destroy it unsubscribes and destroys its child renderers' materials. On each
 * ambient event it finds the foreground and water renderers by child name, caches their materials,
 * and tints the foreground's "_Light" colour. Visibility callbacks send chunk visible or invisible
 * events with this behaviour as the sender.
 */
using UnityEngine;

namespace HoneyFramework
{
    public class ChunkBehaviour : MonoBehaviour
    {
        public Chunk owner;
		public Material foregroundMaterial;
		public Material waterMaterial;

        public ChunkBehaviour()
        {
        }

        void Awake()
        {
            MHEventSystem.RegisterListener(MHEvent.Name.GAMEPLAY_AMBIENT_LIGHT_CHANGE, UpdateAmbient, this);
        }
        
        void OnDestroy()
        {
			MHEventSystem.UnRegisterListenersLinkedToObject(this);

			MeshRenderer[] meshs = this.gameObject.GetComponentsInChildren<MeshRenderer>(true);
			foreach(MeshRenderer mr in meshs)
			{
				// Renderer.material gives this renderer its own material instance, so each one is
				// destroyed here along with the chunk.
				Material mat = mr.material;
				if(mat != null)
				{
					Object.Destroy(mat);
				}
			}
        }

        public void UpdateAmbient(System.Object o, System.EventArgs e)
        {
			if(foregroundMaterial == null)
			{
				GameObject foreground = GameObjectUtils.FindByName( this.gameObject, "Foreground(Clone)");
				if(foreground != null)
				{
					MeshRenderer mr = foreground.GetComponent<MeshRenderer>();
					foregroundMaterial = mr.material;
				}
			}
			
			if(waterMaterial == null)
			{
				GameObject w = GameObjectUtils.FindByName( this.gameObject, "Water");
				if(w != null)
				{
					MeshRenderer mr = w.GetComponent<MeshRenderer>();
					waterMaterial = mr.material;
				}
			}
			

            // The event args are expected to be a HoneyEvent<Color> whose t0 holds the new ambient
            // colour.
            HoneyEvent<Color> ambeEvent = e as HoneyEvent<Color>;
			if(foregroundMaterial != null)
			{
				// Blends 30% toward white, so an ambient of black (0,0,0) gives (0.3,0.3,0.3) and
				// the foreground never goes fully dark.
				Color foregroundLight = Color.Lerp(ambeEvent.t0, Color.white, 0.3f);
				foregroundMaterial.SetColor ("_Light", foregroundLight);
			}


        }

        void OnBecameVisible()
        {
            MHEventSystem.TriggerEvent(MHEvent.Name.CHUNK_VISIBLE, this,null);			
        }

        void OnBecameInvisible()
        {
            MHEventSystem.TriggerEvent(MHEvent.Name.CHUNK_INVISIBLE, this,null);
        }
    }
}
