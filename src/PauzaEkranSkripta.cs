/*
 * Runs the pause overlay. Enabling it turns on the gameplay vignette and syncs the music and sound
 * off-icons with SettingsMeni; disabling it turns the vignette off. Resume, by button or Escape,
 * clears GeneratorJednacine.Pauza, messages the generator to continue and hides the overlay. Menu
 * and restart swap the main dialog for a confirmation child, which brings it back through
 * UpaliMojDialog. The music and sound toggles flip the static flags and store them in PlayerPrefs
 * as "a" for on and "b" for off.
 */
using UnityEngine;
using ArabicSupport;

public class PauzaEkranSkripta : MonoBehaviour {

	public GameObject QuitDialog;
	public GameObject RestartDialog;
	public GameObject MuzikaOffIcon;
	public GameObject ZvuciOffIcon;
	public GameObject MojDialog;

	string rez = string.Empty;

	/// <summary>
	/// Called by SendMessage from the quit and restart confirmation children when they close.
	/// </summary>
	public void UpaliMojDialog()
	{		MojDialog.SetActive(true);
	}

	/// <summary>
	/// DontRequireReceiver keeps the message from logging an error when no component on
	/// GameplayKontroler handles it.
	/// </summary>
	void OnDisable()
	{		GameObject.Find("GameplayKontroler").SendMessage("IskljuciVinjetu", SendMessageOptions.DontRequireReceiver);
	}

	void OnEnable()
	{		GameObject.Find("GameplayKontroler").SendMessage("UkljuciVinjetu");
			if(SettingsMeni.Muzika)
			{		MuzikaOffIcon.SetActive(false);
			
			} else
			{		MuzikaOffIcon.SetActive(true);
			}
			
			if(SettingsMeni.Zvuci)
			{		ZvuciOffIcon.SetActive(false);
			
			} else
			{		ZvuciOffIcon.SetActive(true);
			}
	}

	void Update () 
	{
		if (Input.GetKeyUp (KeyCode.Escape)) 
				{				if(MojDialog.activeInHierarchy == true)
								{		GeneratorJednacine.Pauza = false;
	            	   					GameObject.Find("GeneratorJednacine").SendMessage("NastaviIzPauze");
										this.gameObject.SetActive(false);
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
				
				// Menu and restart hide the main dialog so that only the confirmation child is
				// shown.
				if (rez == curRes)
				{		if (curRes == "MenuDugme") 
						{		QuitDialog.SetActive(true);
								MojDialog.SetActive(false);
						} else
						if (curRes == "RestartDugme") 
						{		RestartDialog.SetActive(true);
								MojDialog.SetActive(false);
						} else
						if (curRes == "ResumeDugme") 
						{		GeneratorJednacine.Pauza = false;

                				GameObject.Find("GeneratorJednacine").SendMessage("NastaviIzPauze");
								
								this.gameObject.SetActive(false);
						} else
						if (curRes == "MusicDugme") 
						{		ToggleMusic();
						} else
						if (curRes == "SoundDugme") 
						{		ToggleSound();
						}
				}
		}
	}
	
	void ToggleMusic()
	{		if(SettingsMeni.Muzika == true)
			{		MuzikaOffIcon.SetActive(true);
					SettingsMeni.Muzika = false;
					PlayerPrefs.SetString("Muzika", "b");
			
			} else
			{		MuzikaOffIcon.SetActive(false);
					SettingsMeni.Muzika = true;
					PlayerPrefs.SetString("Muzika", "a");
			}
			
			// The new music state is passed on so the sound holder can switch the background
			// music. The sound toggle sends no such message.
			GameObject.Find("HolderZvuci").SendMessage("TooglePozadinska", SettingsMeni.Muzika);
	}
	
	void ToggleSound()
	{		if(SettingsMeni.Zvuci == true)
			{		ZvuciOffIcon.SetActive(true);
					SettingsMeni.Zvuci = false;
					PlayerPrefs.SetString("Zvuci", "b");
			
			} else
			{		ZvuciOffIcon.SetActive(false);
					SettingsMeni.Zvuci = true;
					PlayerPrefs.SetString("Zvuci", "a");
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
