/*
 * Lets the player pick one of two characters and shows a description panel for whichever one is
 * tapped. The choice is stored in the PlayerPrefs key "Igrac" (1 for the first character, 2 for
 * the second) and decides which of two frames is active. Tapping a character loads its localized
 * name and text from an XML resource, raises the panel through the animator and remembers which
 * character is up; ChooseDugme then stores that one. Escape lowers a raised panel before it leaves
 * the screen, and each tap action runs only when the press and the release hit the same named
 * collider.
 */
using UnityEngine;
using ArabicSupport;

public class HeroesEkranSkripta : MonoBehaviour {

	public GameObject KontrolaMenijaGame;
	
	string rez = string.Empty;
	
	public GameObject OkvirDecko;
	public GameObject OkvirDevojka;
	public TextMesh 
					OpisLikaTekst,
					OpisLikaTekstiza,
					Ime1,
					Ime1iza,
					
					OpisLikaTekst2,
					OpisLikaTekst2iza,
					Ime2,
					Ime2iza;
	
	public Animator OpisAnimator;
	public GameObject Ostalo;
	
	/// <summary>
	/// decko is the stored choice. deckopodignut is the character whose panel was raised last,
	/// which ChooseDugme commits. Podignuto tells Escape whether a panel is up.
	/// </summary>
	bool decko = true, deckopodignut = true, Podignuto = false;

    TextAsset aset;

	void Start () 
	{
	
		// Any stored value other than 1 selects the second frame. With no key, the first frame is
		// chosen and 1 is written back.
		if(PlayerPrefs.HasKey("Igrac"))
		{		if(PlayerPrefs.GetInt("Igrac") == 1) 
				{		decko = true;
						OkvirDecko.SetActive(true);
						OkvirDevojka.SetActive(false);
				
				} else
				{		decko = false;
						OkvirDecko.SetActive(false);
						OkvirDevojka.SetActive(true);
				}
		
		} else
		{		PlayerPrefs.SetInt("Igrac",1);
				decko = true;
				OkvirDecko.SetActive(true);
				OkvirDevojka.SetActive(false);
		}
		
	}
	
	void PromeniInfo(int Lik)
	{		
		// The resource name is the language name plus "Info". The root's children hold
		// descriptions first and names 14 slots later, so Lik 0 reads child 0 and child 14, and
		// Lik 1 reads child 1 and child 15.
		string imejsa = XMLParser.jezik + "Info";
		aset = Resources.Load("Lokalizacija/OpisLikova/" + imejsa) as TextAsset;
		System.Xml.XmlDocument reader = new System.Xml.XmlDocument();
		reader.LoadXml(aset.ToString());
		
		System.Xml.XmlNode nodeMain = reader.FirstChild;
		
		OpisLikaTekst.text = nodeMain.ChildNodes[Lik].InnerText;
		OpisLikaTekstiza.text = OpisLikaTekst.text;
	    Ime1.text = nodeMain.ChildNodes[Lik+14].InnerText;	
		Ime1iza.text = Ime1.text;
		
		// Arabic strings are reshaped before the copies below, so the second set of text meshes
		// receives the fixed text as well.
		if(XMLParser.jezik == "Arapski")
		{		Ime1.text = ArabicFixer.Fix(Ime1.text);
				Ime1iza.text = ArabicFixer.Fix(Ime1iza.text);
				OpisLikaTekst.text = ArabicFixer.Fix(OpisLikaTekst.text);
				OpisLikaTekstiza.text = ArabicFixer.Fix(OpisLikaTekstiza.text);
		}
		
		
		OpisLikaTekst2.text = OpisLikaTekst.text;
		OpisLikaTekst2iza.text = OpisLikaTekst.text;
		Ime2.text = Ime1.text;
		Ime2iza.text = Ime1.text;		
	}
	
	void Update () {
	
		if (Input.GetKeyUp (KeyCode.Escape)) 
				{		if(Podignuto == true)
								{		SpustiOpis();
										
								} else
								{		KontrolaMenijaGame.SendMessage("PromeniStanje", "0");
								}
								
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
				
				if (rez == curRes)
				{		if (curRes == "Decko") 
								{
								
										PodigniDecko();
										GameObject.Find("HolderZvuci").SendMessage("KlikNaIgraca");
								} else
								if (curRes == "Devojka") 
								{
								
										PodigniDevojka();
										GameObject.Find("HolderZvuci").SendMessage("KlikNaIgraca");
								} else
								if (curRes == "Ostalo") 
								{
								
										SpustiOpis();
								} else
								if (curRes == "ChooseDugme") 
								{		
										// Commits whichever panel is raised, not the stored
										// choice, and then lowers the panel.
										if(deckopodignut == true)
										{		decko = true;
												OkvirDecko.SetActive(true);
												OkvirDevojka.SetActive(false);
												PlayerPrefs.SetInt("Igrac",1);
										
										} else
										{		decko = false;
												OkvirDecko.SetActive(false);
												OkvirDevojka.SetActive(true);
												PlayerPrefs.SetInt("Igrac",2);
										}
										
										SpustiOpis();
								} else 
								if (curRes == "BackDugme") 
								{		Ostalo.SetActive(false);
										KontrolaMenijaGame.SendMessage("PromeniStanje", "0");
								} else 
								if (curRes == "BackDialogDugme") 
								{
										SpustiOpis();
								}
				}
		}
	}
	
	/// <summary>
	/// Loads the first character's info, marks it as the raised one and shows Ostalo with the
	/// panel; tapping Ostalo lowers the panel again.
	/// </summary>
	public void PodigniDecko()
	{
			PromeniInfo(0);
			deckopodignut = true;
			Ostalo.SetActive(true);
			OpisAnimator.SetBool("IdiGore", true);
			Podignuto = true;
	}
	
	public void PodigniDevojka()
	{
			PromeniInfo(1);
			deckopodignut = false;
			Ostalo.SetActive(true);
			OpisAnimator.SetBool("IdiGore", true);
			Podignuto = true;
	}
	
	/// <summary>
	/// Undoes either raise method: it hides Ostalo, sends the animator back down and clears
	/// Podignuto, so Escape leaves the screen again.
	/// </summary>
	public void SpustiOpis()
	{
			Ostalo.SetActive(false);
			OpisAnimator.SetBool("IdiGore", false);
			Podignuto = false;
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
