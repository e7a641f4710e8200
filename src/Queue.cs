using UnityEngine;
using System.Collections;

public class Queue : MonoBehaviour {
	// Use this for initialization
	public string layerName;
	public int SortingNumber;
	void Awake( ) {		
	
		// Runs in Awake so the sorting layer and order are set before any Start or first render
		// draws this object.
		GetComponent<Renderer>().sortingLayerName=layerName;
		GetComponent<Renderer>().sortingOrder=SortingNumber;
	}


	// Update is called once per frame
	void Update () {
		
	}


}
