using UnityEngine;

public class Slikanje : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Kept across scene loads so the S key works in every scene.
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp (KeyCode.S)) {
			// The file name joins the time text and the current language; the second argument is a
			// size multiplier of 2.
			Application.CaptureScreenshot(Application.persistentDataPath+"/" + System.DateTime.Now.ToLongTimeString()+XMLParser.jezik+".png",2);
			Debug.Log(Application.persistentDataPath+"/" + System.DateTime.Now.ToLongTimeString()+XMLParser.jezik+".png");
		}
	}
}
