/*
 * Shows and resets the per-slot counts of correct and incorrect answers kept in PlayerPrefs, and
 * refreshes the sixteen pairs of text meshes each time the object is enabled. Each frame, a press
 * on a collider animates that button, and the action runs only if the release lands on the same
 * object, so sliding off a button cancels it. Escape first closes the reset confirmation dialog
 * and otherwise tells the menu controller to change state with "0".
 */
using UnityEngine;
using ArabicSupport;

public class EducatorsMeni : MonoBehaviour {

	public GameObject Dialog;
	public GameObject KontrolaMenija;

	/// <summary>
	/// Name of the object hit on the last press. Empty means the press hit nothing, so the release
	/// is ignored.
	/// </summary>
	string rez = string.Empty;

	/// <summary>
	/// The loops below index both arrays from 0 to 15, so each array needs at least sixteen
	/// entries.
	/// </summary>
	public TextMesh[] TacniTekstovi;
	public TextMesh[] NetacniTekstovi;

	void Start () {
	}

	void OnEnable()
	{		PrikaziScore();
	}
	
	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) 
		{		if(Dialog.activeInHierarchy == true)
				{		Dialog.SetActive(false);
				} else
				{		KontrolaMenija.SendMessage("PromeniStanje", "0");
				}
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
				
				// The release must hit the same name as the press. For example, pressing
				// ResetDugme and releasing on BackDugme does nothing.
				if (rez == curRes)
				{		if (curRes == "BackDugme") 
						{		KontrolaMenija.SendMessage("PromeniStanje", "0");
								
						} else
						if (curRes == "ResetDugme")
						{		Dialog.SetActive(true);
								
						} else
						if (curRes == "YesResetDugme")
						{		ResetujSve();
																Dialog.SetActive(false);
						} else
						if (curRes == "NoResetDugme")
						{		Dialog.SetActive(false);
						}
				}
		}
	}
	
	void PrikaziScore()
	{		for(int i = 0; i <= 15; i++)
			{		TacniTekstovi[i].text = PlayerPrefs.GetInt("Tacni" + i.ToString()).ToString();
			        NetacniTekstovi[i].text = PlayerPrefs.GetInt("Netacni" + i.ToString()).ToString();				
			}
	}
	
	void ResetujSve()
	{		for(int i = 0; i <= 15; i++)
			{		TacniTekstovi[i].text = 0.ToString();
			        NetacniTekstovi[i].text = 0.ToString();				
					PlayerPrefs.SetInt("Tacni" + i.ToString(), 0);
					PlayerPrefs.SetInt("Netacni" + i.ToString(), 0);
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
							// Running the clip at speed -1 from its end plays the press scale
							// backwards, which returns the button to rest.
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
