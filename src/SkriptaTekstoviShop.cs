/*
 * Puts this object's renderer in the Bones sorting layer at order 10, once on Start.
 */
using UnityEngine;

public class SkriptaTekstoviShop : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().sortingLayerName="Bones";
		GetComponent<Renderer>().sortingOrder=10;

	}

}
