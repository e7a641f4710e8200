using UnityEngine;

public class LayerHeroes : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Only the layer is set; sorting order stays as set on the renderer.
		GetComponent<Renderer>().sortingLayerName="Dino";
	}

}
