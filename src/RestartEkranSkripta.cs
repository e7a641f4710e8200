/*
 * Confirmation dialog for restarting the level from the pause screen. Yes sets the static load
 * target to 2 and activates Oblaci. No or Escape asks the parent to reopen its main dialog and
 * then hides this one.
 */
using UnityEngine;

public class RestartEkranSkripta : MonoBehaviour {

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
		{		
				rez = RaycastFunct(Input.mousePosition);			
				
				if(rez != string.Empty)
				{		AnimateButton(GameObject.Find(rez), 1);
				}
			
		}
		
		if (Input.GetMouseButtonUp (0) && rez != string.Empty) 
		{		AnimateButton(GameObject.Find(rez), 2);
			
			string curRes = RaycastFunct(Input.mousePosition);
				
				// Runs only when the release hits the same object as the press.
				if (rez == curRes)
				{		if (curRes == "YesRestartDugme") 
						{		UcitajSta.UcitajNivo = 2;
								Oblaci.SetActive(true);
						} else
						if (curRes == "NoRestartDugme") 
						{		transform.parent.gameObject.SendMessage("UpaliMojDialog");
								this.gameObject.SetActive(false);
						}
				}
		}
	}	
	
	/// <summary>
	/// Only objects whose names contain "Dugme" animate. The press plays the scale clip forward
	/// with a click sound, and the release plays it backwards from its end.
	/// </summary>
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
