/*
 * Applies the brojka sorting order to this renderer on Start, and again whenever RefreshText is
 * called.
 */
using UnityEngine;

public class TekstoviLayerGameplay : MonoBehaviour {
	public int brojka=10; 
	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().sortingOrder=brojka;
	}

	public void RefreshText () {
		GetComponent<Renderer>().sortingOrder=brojka;
	}
}
