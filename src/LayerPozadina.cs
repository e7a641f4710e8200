using UnityEngine;

public class LayerPozadina : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().sortingLayerName="Pozadina";
		// Order -1 draws the background behind order-0 renderers on the same layer.
		GetComponent<Renderer>().sortingOrder=-1;

	}

}
