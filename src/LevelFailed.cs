/*
 * Handles the buttons of the failed-level screen. A press on a collider animates it, and the
 * action fires only if the release hits the same object. Menu and restart set static load targets
 * and activate Oblaci; the third button messages the VideoReklame object.
 */
using UnityEngine;

public class LevelFailed : MonoBehaviour {

	public GameObject Oblaci;

	string rez = string.Empty;
		
	void Start () {
		
	}
	
	void Update () {
	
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
				
				// Menu also sets KontrolaSve.pomStanje to 5 and the load target to 1. Restart
				// leaves pomStanje unchanged and sets the load target to 2.
				if (rez == curRes)
				{		if (curRes == "FailedMenuDugme") 
						{						KontrolaSve.pomStanje = 5;
				   		          				UcitajSta.UcitajNivo = 1;
												Oblaci.SetActive(true);
						} else
						if (curRes == "FailedRestartDugme") 
						{		UcitajSta.UcitajNivo = 2;
												Oblaci.SetActive(true);
						} else
						if (curRes == "TryMoreDugme")
						{		GameObject.Find("VideoReklame").SendMessage("PedesetiPredjen");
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
	
	/// <summary>
	/// Casts from the main camera through the screen point and returns the hit object's name, or an
	/// empty string when nothing lies within 30 units.
	/// </summary>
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
