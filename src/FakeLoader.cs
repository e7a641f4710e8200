/*
 * Drives a loading screen. Start runs TestLoader, which slides heli across, waits, then calls
 * CheckWhitchAdIsAvailable; through AdsChecked this reveals buttonObject and hides
 * chickensObjects. Update raycasts each press and release through HudCamera. A release on the same
 * object as its press calls ClickOn, which for a name containing "ContinueDugme" calls
 * communication.ObicneReklame and then loads scene index 1.
 */
using UnityEngine;
using System.Collections;

public class FakeLoader : MonoBehaviour {

	public Camera HudCamera;
	public GameObject buttonObject;
	public VideoReklame	communication;
	public GameObject chickensObjects;
	public Transform heli;
	string rez2dKamera = string.Empty;
	string pom = string.Empty;
	// Use this for initialization
	void Start () {
	StartCoroutine("TestLoader");
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			// Passing 0 here takes ButtonAnim's rewind branch; the release passes 1, which plays
			// forward with a sound.
			ButtonAnim(rez2dKamera,0);
		}
		else if(Input.GetMouseButtonUp(0)){
			string rez2 = RaycastFunct2DCamera(Input.mousePosition);
			if(rez2dKamera == rez2){
				ClickOn(rez2);
			}
			// Runs on every release, even when press and release hit different objects.
			ButtonAnim(rez2dKamera,1);
			
		}
	}
		
	void ClickOn(string boxName){
		
		if(boxName.Contains("ContinueDugme")){
			Debug.Log("ovde zovi reklame admob");
			communication.ObicneReklame();
			Application.LoadLevel(1);
			
		}
		
	}
	
	public void CheckWhitchAdIsAvailable(){
		AdsChecked("AdMob");
	}
	
	public void AdsChecked(string param){
		buttonObject.SetActive(true);
		chickensObjects.SetActive(false);
	}
	
	
	IEnumerator TestLoader (){
		// i runs 0 to 100 inclusive, so 101 steps of 0.05 s; the last sets x to 100 × 0.0469 =
		// 4.69.
		for (int i = 0; i<=100; i++){
			yield return new WaitForSeconds(0.05f);
			Vector3 pom = heli.localPosition;
			pom.x = i*0.0469f;
			heli.localPosition = pom;
		}
		yield return new WaitForSeconds(0.4f);
		
		CheckWhitchAdIsAvailable();
	}
	
	void ButtonAnim (string arg, int Onoff) {
	//Ukljuci animaciju
	GameObject btn = GameObject.Find(arg);
	// A name that matches no object, such as after a missed press, ends the call here.
	if (btn == null) return;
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
	

	
	string RaycastFunct2DCamera (Vector3 tach){
	
       RaycastHit hit;
       // Uses HudCamera rather than the main camera, so only what that camera sees can be tapped.
       Ray ray = HudCamera.ScreenPointToRay(tach+Vector3.forward*4.71f);

        if(Physics.Raycast(ray, out hit, 30) ){
       return hit.transform.name;
        }
        
		return string.Empty;
	}
}
