/*
 * Purchase panel. BuyiOSDugme sends Kupi to the VideoReklame object, which calls Kupi on the
 * Android activity. KupljenoJeJupi stores the purchase flag and leaves the panel. Escape and
 * BackiOSDugme also leave, either by sending VratiSeIzKupovine to KontrolaMenija or by
 * deactivating this object. Buttons are picked by raycast, and press and release must hit the same
 * named object.
 */
using UnityEngine;


public class iOSMeni : MonoBehaviour {

	private string rez = string.Empty;
	public static string OdakleInApp = "InAppPocetnaStrana";
	public GameObject KontrolaMenija;
	/// <summary>
	/// Chooses how Escape and KupljenoJeJupi leave: true hands control to KontrolaMenija, and false
	/// just deactivates this object.
	/// </summary>
	public bool VratiSe=true;
	// Use this for initialization
	void Start () {
	}
	 
	public void KupljenoJeJupi(string nebitno)
	{
		// The purchase is recorded as the string "jupi" under the key "kupljeno" before leaving.
		PlayerPrefs.SetString ("kupljeno", "jupi");
		if (VratiSe)
		{
			KontrolaMenija.SendMessage ("VratiSeIzKupovine");
		}
		else
			gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		if(Input.GetKeyUp(KeyCode.Escape)){

			if (VratiSe)
			{
				KontrolaMenija.SendMessage ("VratiSeIzKupovine");
			}
			else
				gameObject.SetActive(false);
			
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			rez=RaycastFunct (Input.mousePosition);
			if(rez!=string.Empty)
			{
				AnimateButton(GameObject.Find(rez),1);
			}
		}
		
		if(Input.GetMouseButtonUp(0) && rez!=string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			
			string rez2=RaycastFunct (Input.mousePosition);     
			// A tap counts only when press and release hit the same named object, so dragging off
			// a button cancels it.
			if(rez==rez2)
			{
				switch(rez2)
				{
				case "BuyiOSDugme":
					GameObject.Find("VideoReklame").SendMessage("Kupi");
					break;
				case "BackiOSDugme":
					// Unlike Escape, the back button decides by scene index rather than VratiSe:
					// scene 1 returns through KontrolaMenija, and any other scene deactivates this
					// object.
					if (Application.loadedLevel == 1)
					{
						KontrolaMenija.SendMessage ("VratiSeIzKupovine");
					}
					else
						gameObject.SetActive(false);
					
					break;

				}
			}	
			
		}
		
	}
	
	
	private void AnimateButton(GameObject btn,int Onoff)
	{
		
		if(Onoff==1)
		{
			if(btn.name.Contains("Dugme"))
			{
				GameObject.Find ("HolderZvuci").SendMessage("PustiZvukDugme",1);
				btn.GetComponent<Animation>()["DugmeScale"].speed=1;
				btn.GetComponent<Animation>().Play("DugmeScale");
			}
		}
		else
		{
			if(btn.name.Contains("Dugme"))
			{
				btn.GetComponent<Animation>()["DugmeScale"].speed=-1;
				btn.GetComponent<Animation>()["DugmeScale"].normalizedTime=1;
				btn.GetComponent<Animation>().Play("DugmeScale");
			}
		}			
	}
	
	
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit r;
		Ray ray=Camera.main.ScreenPointToRay(tach+ Vector3.forward * 4.71f);         
		if(Physics.Raycast(ray, out r, 30f))
		{
			return r.transform.name;
		}
		return string.Empty;
	}


	

}
