/*
 * Awake puts the renderer on sorting layer "Celjusti", order 5, and gives each material its queue.
 */
using UnityEngine;

[AddComponentMenu("Rendering/SetRenderQueue")]
public class SetRenderQueue : MonoBehaviour {
	[SerializeField]
	protected int[] m_queues = new int[]{3000};
	
	protected void Awake() {
		var materials = GetComponent<Renderer>().materials;
		GetComponent<Renderer>().sortingLayerName = "Celjusti";
		GetComponent<Renderer>().sortingOrder = 5;
		// Pairs stop at the shorter array; leftover materials keep their queue.
		for( var i = 0; i < materials.Length && i < m_queues.Length; ++i ) {
			materials[i].renderQueue = m_queues[i];
		}
	}
}
