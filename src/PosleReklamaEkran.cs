/*
 * Shows a post-ad screen and ties a vignette on GameplayKontroler to its visibility. Enabling
 * sends UkljuciVinjetu and disabling sends IskljuciVinjetu. Pressing and releasing "OkThanksDugme"
 * sends Oziveo to GeneratorJednacine and deactivates this screen.
 */
using UnityEngine;

public class PosleReklamaEkran : MonoBehaviour {

	private string rez = string.Empty;
	
	
	void OnEnable () {
		GameObject.Find("GameplayKontroler").SendMessage("UkljuciVinjetu");
	}
	
	/// <summary>
	/// Deactivating this object anywhere, including after OkThanksDugme, sends the off message.
	/// </summary>
	void OnDisable () {
		GameObject.Find("GameplayKontroler").SendMessage("IskljuciVinjetu");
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
			
			// Acts only when the release hits the same name as the press.
			if (rez==rez2){
				if(rez2=="OkThanksDugme"){ //Oziveo
					// Sent before deactivating, so Oziveo arrives while the vignette is still on.
					GameObject.Find("GeneratorJednacine").SendMessage("Oziveo");
					this.gameObject.SetActive(false);
	
				}
			}
		}
		
		
	}
	
	/// <summary>
	/// Onoff 1 plays DugmeScale forward with a sound; other values rewind it.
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

       if( Physics.Raycast(ray, out hit, 30) ){
	   	   return hit.transform.name;
       }
		return string.Empty;
	}
}
