/*
 * Loading step: on Start it frees unused assets and loads the scene index held in the static
 * UcitajNivo, which other screens set first.
 */
using UnityEngine;

public class UcitajSta : MonoBehaviour {

    public static int UcitajNivo=2;
	// Use this for initialization
	void Start () {
        Resources.UnloadUnusedAssets();
		Application.LoadLevel(UcitajNivo);
	}
	
}
