/*
 * Handles the rate prompt opened by the level-cleared screen, using the same press-and-release
 * raycast matching on named buttons. Each button re-enables taps on the object named
 * LevelClearedEkran through Omoguci and then hides this prompt. Rating or declining stores
 * Rejtovano, which stops further prompts. Remind-later stores the current time under StaroVreme
 * plus a RemindMe flag, which the level-cleared screen checks against 24 hours.
 */
using UnityEngine;

public class RateEkran : MonoBehaviour {
	
	string rez = string.Empty;
	
	// Use this for initialization
	void Start () {
		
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
				if(provera=="RateDugme")
				{
					Debug.Log("rejtovao");
					GameObject.Find("VideoReklame").SendMessage("PozoviRate");
					GameObject.Find("LevelClearedEkran").SendMessage("Omoguci");
					PlayerPrefs.SetString("Rejtovano","a");
					this.gameObject.SetActive(false);
				}
				else if(provera=="SutraDugme")
				{
					GameObject.Find("LevelClearedEkran").SendMessage("Omoguci");
					
					// Stored as text because PlayerPrefs has no 64-bit integer type; LevelCleared
					// parses it back with Int64.TryParse.
					PlayerPrefs.SetString("StaroVreme",System.DateTime.Now.ToBinary().ToString());
					
					PlayerPrefs.SetString("RemindMe","aaa");					
					this.gameObject.SetActive(false);
				}
				else if(provera=="NoDugme")
				{					
					GameObject.Find("VideoReklame").SendMessage("ObicneReklame");
					
					GameObject.Find("LevelClearedEkran").SendMessage("Omoguci");
					PlayerPrefs.SetString("Rejtovano","a");
					this.gameObject.SetActive(false);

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
