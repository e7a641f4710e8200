/*
 * Runs a two-button prompt: a press raycasts from the main camera and stores the name it hits in
 * rez, and the matching button plays its press animation. A release reverses that animation and
 * acts only if it hits the same name. "YesDugme" swaps to RateEkran. "NoDugme" messages two scene
 * objects, stores "Rejtovano", and hides this prompt.
 */
using UnityEngine;

public class DoYouEkran : MonoBehaviour {

	/// <summary>
	/// Name hit on the last press, or empty if the press hit nothing; it links a press to its
	/// release in a later frame.
	/// </summary>
	private string rez = string.Empty;
	public GameObject RateEkran;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		//Uzmi dodir prilikom pocetka i na osnovu toga animiraj dugme
		if(Input.GetMouseButtonDown(0)){
			rez = RaycastFunct(Input.mousePosition);
			if(rez != string.Empty){
				AnimateButton(GameObject.Find(rez),1);
			}
		}
		
		if(Input.GetMouseButtonUp(0) && rez != string.Empty){
			AnimateButton(GameObject.Find(rez),2);
			
			string rez2 = RaycastFunct(Input.mousePosition);
			
			// Matching names mean pressing one button and releasing on another does nothing.
			if (rez==rez2){
				if(rez2=="YesDugme"){
					RateEkran.SetActive(true);
					this.gameObject.SetActive(false);
				}
				else if(rez2=="NoDugme"){
					GameObject.Find("VideoReklame").SendMessage("ObicneReklame");
					GameObject.Find("LevelClearedEkran").SendMessage("Omoguci");
					PlayerPrefs.SetString("Rejtovano","a");
					this.gameObject.SetActive(false);
				}
			}
		}
		
		
	}

	/// <summary>
	/// Onoff 1 plays DugmeScale forward with a sound; any other value rewinds it from its end at
	/// speed -1. Objects without "Dugme" in their name are left alone.
	/// </summary>
	void AnimateButton (GameObject btn, int Onoff) {
	//Ukljuci animaciju
	if (Onoff==1){
		if(btn.name.Contains("Dugme")){
				GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme",1);
				btn.GetComponent<Animation>()["DugmeScale"].speed = 1f;
				btn.GetComponent<Animation>().Play("DugmeScale");
			}		
		}
	//Iskljuci animaciju
	else{
		if(btn.name.Contains("Dugme")){
				btn.GetComponent<Animation>()["DugmeScale"].speed = -1f;
				btn.GetComponent<Animation>()["DugmeScale"].normalizedTime = 1f;
				btn.GetComponent<Animation>().Play("DugmeScale");
			}
		}
	
	}
	
	string RaycastFunct (Vector3 tach){
	   
       RaycastHit hit;
       Ray ray = Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);

       // Only colliders within 30 units of the camera count as hits.
       if( Physics.Raycast(ray, out hit, 30) ){
	   	   return hit.transform.name;
       }
		return string.Empty;
	}
	
	
}
