using UnityEngine;

public class UcitajPrvuScenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		    // Asks for up to 300 frames per second; platforms may cap it lower.
		    Application.targetFrameRate = 300;
	}
	

}
