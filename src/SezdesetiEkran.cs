/*
 * Drives the final screen shown after level 60. It dims the screen and maps press-and-release taps
 * on named colliders to actions. The buy button sends OtvoriZevsa to the object named
 * VideoReklame. Menu sets the menu state and scene index 1 as the load target, restart sets scene
 * index 2, and both then activate the cloud transition, with no ad request first.
 */
using UnityEngine;

public class SezdesetiEkran : MonoBehaviour {

	string rez = string.Empty;

	// Use this for initialization
	public GameObject Oblaci;
	void Start () {

		// Dimming starts in Start, so it runs only the first time this object is enabled, while
		// OnDisable undims every time.
		GameObject.Find("GameplayKontroler").SendMessage("UkljuciVinjetu");
	}
	
	void OnDisable () {

		GameObject.Find("GameplayKontroler").SendMessage("IskljuciVinjetu");
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			
			rez= RaycastFunct(Input.mousePosition);
			if(rez!=string.Empty)
			{
				AnimateButton(GameObject.Find(rez),1);
			}
		}
		if(Input.GetMouseButtonUp(0) && rez!=string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			
			string provera= RaycastFunct(Input.mousePosition);
			if(rez==provera)
			{
			if(provera=="ClearedBuyDugme")
			{
					GameObject.Find("VideoReklame").SendMessage("OtvoriZevsa");
							
			}
			else if(provera=="ClearedMenuDugme")
			{
				
					KontrolaSve.pomStanje=0;
					UcitajSta.UcitajNivo=1;
					Oblaci.SetActive(true);
				
			}
			else if(provera=="ClearedRestartDugme")
			{
					UcitajSta.UcitajNivo=2;
					Oblaci.SetActive(true);

			}
			}
			
		}
		
	}
	
	void AnimateButton (GameObject btn,int Onoff)
	{
		if(Onoff==1)
		{
		if(btn.name.Contains("Dugme"))
		{
				GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme",1);
				btn.GetComponent<Animation>()["DugmeScale"].speed = 1;
				btn.GetComponent<Animation>().Play("DugmeScale");
		}
		}
		else
		{
			
		if(btn.name.Contains("Dugme"))
		{
				btn.GetComponent<Animation>()["DugmeScale"].speed = -1;
				btn.GetComponent<Animation>()["DugmeScale"].normalizedTime = 1;
				btn.GetComponent<Animation>().Play("DugmeScale");
		}		
		}
		
	}
	
	private string RaycastFunct(Vector3 tach)
	{
		Ray raylo;
		RaycastHit hitlo;
		raylo = Camera.main.ScreenPointToRay(tach+((Vector3.forward)*4.71f));
		if(Physics.Raycast(raylo,out hitlo,30f))
		{
			return hitlo.transform.name;			
		}
		return string.Empty;
	}
}
