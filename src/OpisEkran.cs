/*
 * Shows the description of the character tied to the current level before play continues. Start
 * picks the entry from the stored level number, fills two sets of text meshes from a localized XML
 * resource and activates the matching figure in Dinos. Escape or ChooseDugme tells
 * GameplayKontroler to run UkljuciMatematiku with 5 and then deactivates this screen.
 */
using UnityEngine;
using ArabicSupport;

public class OpisEkran : MonoBehaviour {

	public GameObject[] Dinos;

	string rez = string.Empty;

	public TextMesh

			OpisLikaTekst,
			OpisLikaTekstiza,
			Ime1,
			Ime1iza,
			
			OpisLikaTekst2,
			OpisLikaTekst2iza,
			Ime2,
			Ime2iza;

    TextAsset aset;

	void Start () {
		// Levels are grouped by five. Levels 5 to 9 give indikator 2, so child 2 holds the text,
		// child 16 holds the name, and Dinos[0] is shown. Levels 10 to 14 give 3 and show
		// Dinos[1].
		int nivoBroj = PlayerPrefs.GetInt("TrenutniNivo");
		
		int indikator = (nivoBroj/5)+1;
		
		string imejsa = XMLParser.jezik + "Info";
		aset = Resources.Load("Lokalizacija/OpisLikova/" + imejsa) as TextAsset;
		System.Xml.XmlDocument reader = new System.Xml.XmlDocument();
		reader.LoadXml(aset.ToString());
		
		System.Xml.XmlNode nodeMain = reader.FirstChild;
		
		OpisLikaTekst.text = nodeMain.ChildNodes[indikator].InnerText;
		OpisLikaTekstiza.text = OpisLikaTekst.text;
	    Ime1.text = nodeMain.ChildNodes[indikator+14].InnerText;	
		
		// Arabic text is reshaped before it is copied to the second set, so every mesh shows the
		// fixed text.
		if(XMLParser.jezik == "Arapski")
		{		OpisLikaTekst.text = ArabicFixer.Fix(OpisLikaTekst.text);
				OpisLikaTekstiza.text = ArabicFixer.Fix(OpisLikaTekstiza.text);
				Ime1.text = ArabicFixer.Fix(Ime1.text);
				Ime1iza.text = ArabicFixer.Fix(Ime1.text);
		}
		
		OpisLikaTekst2.text = OpisLikaTekst.text;
		OpisLikaTekst2iza.text = OpisLikaTekst.text;
		Ime2.text = Ime1.text;
		Ime2iza.text = Ime1.text;
		Ime1iza.text = Ime1.text;
	
		Dinos[indikator-2].SetActive(true);
		
	}
		
	void Update () 
	{
		if (Input.GetKeyUp (KeyCode.Escape)) 
				{						GameObject.Find("GameplayKontroler").SendMessage("UkljuciMatematiku",5);
										this.gameObject.SetActive(false);
				}
	
		// Hvatamo dodir, racunamo koji objekat je na toj poziciji
				
		if(Input.GetMouseButtonDown(0)) 
		{		rez = RaycastFunct(Input.mousePosition);			
				
				if(rez != string.Empty)
				{		AnimateButton(GameObject.Find(rez), 1);
				}
		}
		

		if (Input.GetMouseButtonUp (0) && rez != string.Empty) 
		{		AnimateButton(GameObject.Find(rez), 2);
			
				string curRes = RaycastFunct(Input.mousePosition);
				
				// ChooseDugme does the same as Escape. A release on any other object does nothing.
				if (rez == curRes)
				{		if (curRes == "ChooseDugme") 
						{		GameObject.Find("GameplayKontroler").SendMessage("UkljuciMatematiku",5);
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
	
	/// <summary>
	/// Returns the name of the first object hit within 30 units of the main camera's ray, or an
	/// empty string when nothing is hit.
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
