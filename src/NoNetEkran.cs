/*
 * Each enable looks up the VideoReklame component and asks it to check the connection with
 * argument 2. Public methods take the result. NemaNet repeats the check after 2 seconds.
 * ImaReklame switches to WatchEkran and NemaReklame to NoAdsEkran, and each of these deactivates
 * this screen. Taps work as on the other screens: press and release on "OkInternetDugme" opens
 * ContinueEkran.
 */
using UnityEngine;
using System.Collections;

public class NoNetEkran : MonoBehaviour {

	private string rez = string.Empty;
	private VideoReklame ReklameSkripta;
	public GameObject ContinueEkran;
	public GameObject NoAdsEkran;
	public GameObject WatchEkran;
	
	
	void OnEnable () {
		// Done in OnEnable so ReklameSkripta is set before the first check below.
		ReklameSkripta = GameObject.Find("VideoReklame").GetComponent<VideoReklame>();
		ProveriInternetIReklame();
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
			
			// Press and release must hit the same name for a button to act.
			if (rez==rez2){
				if(rez2=="OkInternetDugme"){
					ContinueEkran.SetActive(true);
					this.gameObject.SetActive(false);
				}
				else if(rez2=="WiFIInternetDugme"){
				}
			}
		}
		
		
	}
	
	IEnumerator SacekajPaOpet () {
	
		yield return new WaitForSeconds(2f);
		ProveriInternetIReklame();
		
	}
	
	public void NemaNet(){
		// Each call starts its own 2-second wait, so several calls give several later checks.
		// Deactivating this object stops pending waits.
		StartCoroutine("SacekajPaOpet");
		
		
	}
	
	public void ImaReklame(){	
		
		WatchEkran.SetActive(true);
		this.gameObject.SetActive(false);
	}
	
	public void NemaReklame(){
		
		NoAdsEkran.SetActive(true);
		this.gameObject.SetActive(false);
	}
	
	public void ProveriInternetIReklame(){
		//1 kad je iz fejk lodera 2 kada je iz levela
			ReklameSkripta.ProveriInternet(2);
	}
	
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
	
	/// <summary>
	/// Returns the name of the first collider within 30 units under the pointer, or empty if none.
	/// </summary>
	string RaycastFunct (Vector3 tach){
	   
       RaycastHit hit;
       Ray ray = Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);

       if( Physics.Raycast(ray, out hit, 30) ){
	   	   return hit.transform.name;
       }
		return string.Empty;
	}
}
