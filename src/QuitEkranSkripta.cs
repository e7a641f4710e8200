/*
 * Confirmation dialog for leaving to the menu from the pause screen. Yes sets
 * KontrolaSve.pomStanje to 5 and the load target to 1, then activates Oblaci. No or Escape
 * messages the parent to reopen its main dialog and then hides this one.
 */
using UnityEngine;
using ArabicSupport;

public class QuitEkranSkripta : MonoBehaviour {

	string rez = string.Empty;

	public GameObject Oblaci;

	void Update () 
	{
		if (Input.GetKeyUp (KeyCode.Escape)) 
		{		transform.parent.gameObject.SendMessage("UpaliMojDialog");
				this.gameObject.SetActive(false);
		}

		
		// Ovde hvatamo dodir i racunamo da li se nesto nalazi na mestu dodira
				
		if(Input.GetMouseButtonDown(0)) 
		{		rez = RaycastFunct(Input.mousePosition);			
				
				if(rez != string.Empty)
				{		AnimateButton(GameObject.Find(rez), 1);
				}
		}
		
		if (Input.GetMouseButtonUp (0) && rez != string.Empty) 
		{		AnimateButton(GameObject.Find(rez), 2);
			
			string curRes = RaycastFunct(Input.mousePosition);
				
				// Acts only when the release hits the object that was pressed, so dragging off a
				// button cancels it.
				if (rez == curRes)
				{		if (curRes == "YesQuitDugme") 
						{		KontrolaSve.pomStanje = 5;
								UcitajSta.UcitajNivo = 1;
								Oblaci.SetActive(true);
						} else
						if (curRes == "NoQuitDugme") 
						{		transform.parent.gameObject.SendMessage("UpaliMojDialog");
								this.gameObject.SetActive(false);
						}
				}
		}
	}	
	
	void AnimateButton(GameObject btn, int Onoff)
	{		if (Onoff == 1) 
			{		if (btn.name.Contains("Dugme")) 
					{		GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme", 1);
							btn.GetComponent<Animation>()["DugmeScale"].speed = 1;
							btn.GetComponent<Animation>().Play("DugmeScale");
					}
			
			} else
			{		if (btn.name.Contains("Dugme")) 
					{		btn.GetComponent<Animation>()["DugmeScale"].speed = -1;
							btn.GetComponent<Animation>()["DugmeScale"].normalizedTime = 1;
							btn.GetComponent<Animation>().Play("DugmeScale");
					}
			}
	}
	
	string RaycastFunct(Vector3 tach)
	{		
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach+(Vector3.forward*4.71f));
		
		if(Physics.Raycast(ray, out hit, 30)) 
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
}
