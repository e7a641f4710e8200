/*
 * Runs the operations screen, with four on/off switches (sabiranje, oduzimanje, mnozenje,
 * deljenje, indexed 0 to 3) and rows of radio buttons that pick a range option for each. On/off
 * states live in PlayerPrefs as the presence of a key. OnEnable loads them, but only
 * SacuvajPodesavanja writes them, when the screen is left; range options are written as soon as
 * they change. Each switch is a slider whose local x rests at +0.65 when on and -0.65 when off,
 * with a Zatamni overlay shown while off. Update sends each press either to a button or to a
 * slider, and on release decides between a tap, a drag snap and a screen change.
 */
using UnityEngine;

public class MatematikaMeni : MonoBehaviour {

	public GameObject[] SabiranjeRadioB;
	public GameObject[] OduzimanjeRadioB;
	public GameObject[] MnozenjeRadioB;
	public GameObject[] DeljenjeRadioB;
	/// <summary>
	/// Overlays indexed by operation 0 to 3; an overlay is active while its operation is off.
	/// </summary>
	public GameObject[] Zatamni;
	bool PoceoSabiranje = false;
	public GameObject KontrolaMenijaGame;
	//              plus minis, mnozenje, podela
	bool sabiranje = false;
	bool oduzimanje = false;
	bool mnozenje = false;
	bool deljenje = false;

	int opcijaSabiranje;
	int opcijaOduzimanje;
	int opcijaMnozenje;
	int opcijaDeljenje;
	float PocetnaMisX;
	float PocetnaSliderSabiranje;
	/// <summary>
	/// The slider being dragged or animated, reassigned on each press of a slider holder; operacija
	/// holds its index.
	/// </summary>
	GameObject SliderSabiranje;
	public GameObject SliderSabiranjePravi;
	public GameObject SliderOduzimanje;
	public GameObject SliderMnozenje;
	public GameObject SliderDeljenje;
	bool SabiranjeUkljuceno = false;
	/// <summary>
	/// kliknuto animates the slider to the end matching its new state after a tap; pushteno snaps
	/// it to the nearer end after a drag.
	/// </summary>
	bool kliknuto = false;
	bool pushteno = false;

	float vremezaklik;
	int operacija;
	string rez = "";

	//				In app staff
	bool Otkljucano;
	public GameObject AkoZakljucano;

	void Start()
	{
		if(KontrolaSve.PrviIkada)
		{
			GameObject.Find("VideoReklame").SendMessage("LogujEvent","Ekran:2MatematikaEkran");
			GameObject.Find("VideoReklame").SendMessage("LogujFlurry","Ekran:2MatematikaEkran");
		}
	}

	void OnEnable()
	{
		// Any saved kupljeno key hides AkoZakljucano; nothing in this class sets Otkljucano back
		// to false.
		if(PlayerPrefs.HasKey("kupljeno"))
		{
			Otkljucano = true;
		}
		
		if(Otkljucano)
		{
			AkoZakljucano.SetActive(false);
		}
		SliderSabiranje = SliderOduzimanje;
		ProveriStanje();
	}

	/// <summary>
	/// Writes each flag as its key with value "a" when on and deletes the key when off, because
	/// ProveriStanje checks only whether the key exists.
	/// </summary>
	void SacuvajPodesavanja()
	{
		if(sabiranje)
		{
			PlayerPrefs.SetString("Sabiranje","a");
		}
		else
		{
			if(PlayerPrefs.HasKey("Sabiranje"))
			{
				PlayerPrefs.DeleteKey("Sabiranje");
			}
		}
		if(oduzimanje)
		{
			PlayerPrefs.SetString("Oduzimanje","a");
		}
		else
		{
			if(PlayerPrefs.HasKey("Oduzimanje"))
			{
				PlayerPrefs.DeleteKey("Oduzimanje");
			}
		}
		if(mnozenje)
		{
			PlayerPrefs.SetString("Mnozenje","a");
		}
		else
		{
			if(PlayerPrefs.HasKey("Mnozenje"))
			{
				PlayerPrefs.DeleteKey("Mnozenje");
			}
		}
		if(deljenje)
		{
			PlayerPrefs.SetString("Deljenje","a");
		}
		else
		{
			if(PlayerPrefs.HasKey("Deljenje"))
			{
				PlayerPrefs.DeleteKey("Deljenje");
			}
		}
		PlayerPrefs.Save();
	}

	void ProveriStanje()
	{
		
		// An operation with a saved key is turned on, its overlay is hidden and its slider is set
		// to +0.65; a missing key leaves the field and the slider as they are.
		if(PlayerPrefs.HasKey("Sabiranje"))
		{
			sabiranje = true;
			Zatamni[0].SetActive(false);
			SliderSabiranjePravi.transform.localPosition = new Vector3(0.65f,SliderSabiranjePravi.transform.localPosition.y,SliderSabiranjePravi.transform.localPosition.z);
		}
		if(PlayerPrefs.HasKey("Oduzimanje"))
		{
			oduzimanje = true;
			Zatamni[1].SetActive(false);
			SliderOduzimanje.transform.localPosition = new Vector3(0.65f,SliderOduzimanje.transform.localPosition.y,SliderOduzimanje.transform.localPosition.z);
		}
		if(PlayerPrefs.HasKey("Mnozenje"))
		{
			mnozenje = true;
			Zatamni[2].SetActive(false);
			SliderMnozenje.transform.localPosition = new Vector3(0.65f,SliderMnozenje.transform.localPosition.y,SliderMnozenje.transform.localPosition.z);
		}
		if(PlayerPrefs.HasKey("Deljenje"))
		{
			deljenje = true;
			Zatamni[3].SetActive(false);
			SliderDeljenje.transform.localPosition = new Vector3(0.65f,SliderDeljenje.transform.localPosition.y,SliderDeljenje.transform.localPosition.z);
		}
		// A missing option key reads as 0, the first radio button of its row.
		opcijaSabiranje = PlayerPrefs.GetInt("SabiranjeOpcija");
		PromeniSabiranje(opcijaSabiranje);
		opcijaOduzimanje = PlayerPrefs.GetInt("OduzimanjeOpcija");
		PromeniOduzimanje(opcijaOduzimanje);
		opcijaMnozenje = PlayerPrefs.GetInt("MnozenjeOpcija");
		PromeniMnozenje(opcijaMnozenje);
		opcijaDeljenje = PlayerPrefs.GetInt("DeljenjeOpcija");
		PromeniDeljenje(opcijaDeljenje);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			SacuvajPodesavanja();
			KontrolaMenijaGame.SendMessage("PromeniStanje","0");
		}
		//			iOS staff
		if(Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			if(rez !="" && !rez.Contains("HolderSlider"))
			{
				AnimateButton(GameObject.Find(rez),1);
			}
			else if(rez == "HolderSliderSab")
			{
				// A slider can be grabbed only if its operation is off or another one is on, so
				// neither a tap nor a drag can turn off the last enabled operation.
				if(!sabiranje || oduzimanje || mnozenje || deljenje)
				{
					SliderSabiranje = SliderSabiranjePravi;
					operacija = 0;
					PocetnaSliderSabiranje = SliderSabiranje.transform.localPosition.x;
					PocetnaMisX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
					vremezaklik = Time.realtimeSinceStartup;
					PoceoSabiranje = true;
				}
			}
			else if(rez == "HolderSliderOdu")
			{
				if(!oduzimanje || sabiranje || mnozenje || deljenje)
				{
					SliderSabiranje = SliderOduzimanje;
					operacija = 1;
					PocetnaSliderSabiranje = SliderSabiranje.transform.localPosition.x;
					PocetnaMisX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
					vremezaklik = Time.realtimeSinceStartup;
					PoceoSabiranje = true;
				}
			}
			else if(rez == "HolderSliderMno")
			{
				if(!mnozenje || oduzimanje || sabiranje || deljenje)
				{
					SliderSabiranje = SliderMnozenje;
					operacija = 2;
					PocetnaSliderSabiranje = SliderSabiranje.transform.localPosition.x;
					PocetnaMisX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
					vremezaklik = Time.realtimeSinceStartup;
					PoceoSabiranje = true;
				}
			}
			else if(rez == "HolderSliderDelj")
			{
				if(!deljenje || oduzimanje || mnozenje || sabiranje)
				{
					SliderSabiranje = SliderDeljenje;
					operacija = 3;
					PocetnaSliderSabiranje = SliderSabiranje.transform.localPosition.x;
					PocetnaMisX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
					vremezaklik = Time.realtimeSinceStartup;
					PoceoSabiranje = true;
				}
			}
		}
		else if(Input.GetMouseButton(0))
		{
			if(PoceoSabiranje)
			{
				// The slider keeps its offset from the pointer: its start x minus how far the
				// pointer moved in world x, clamped to ±0.65 and approached at most 0.2 per frame.
				// A start of 0.65 with the pointer moved 0.5 left gives 0.15.
				float pomocna = PocetnaSliderSabiranje - (PocetnaMisX - Camera.main.ScreenToWorldPoint(Input.mousePosition).x);
				SliderSabiranje.transform.localPosition = Vector3.MoveTowards(SliderSabiranje.transform.localPosition,new Vector3(Mathf.Clamp(pomocna,-0.65f,0.65f),SliderSabiranje.transform.localPosition.y,SliderSabiranje.transform.localPosition.z),0.2f);
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			// A button fires when the release hits the same object as the press, with no time
			// limit. Range buttons end in their option number, so SabiranjeOpseg3 yields 3 after
			// Substring(14).
			if(rez != "")
			{
				AnimateButton(GameObject.Find(rez),2);
				string rezkraj = RaycastFunct(Input.mousePosition);
				if(rez == rezkraj)
				{
					if(rezkraj.Contains("SabiranjeOpseg"))
					{
						string tacna = rezkraj.Substring(14);
						int opcija = int.Parse(tacna);
						if(opcija != opcijaSabiranje)
						{
							PromeniSabiranje(opcija);	
						}
					}
					else if(rezkraj.Contains("OduzimanjeOpseg"))
					{
						string tacna = rezkraj.Substring(15);
						int opcija = int.Parse(tacna);
						if(opcija != opcijaOduzimanje)
						{
							PromeniOduzimanje(opcija);	
						}
					}
					else if(rezkraj.Contains("MnozenjeOpseg"))
					{
						string tacna = rezkraj.Substring(13);
						int opcija = int.Parse(tacna);
						if(opcija != opcijaMnozenje)
						{
							PromeniMnozenje(opcija);	
						}
					}
					else if(rezkraj.Contains("DeljenjeOpseg"))
					{
						string tacna = rezkraj.Substring(13);
						int opcija = int.Parse(tacna);
						if(opcija != opcijaDeljenje)
						{
							PromeniDeljenje(opcija);	
						}
					}
					else if(rezkraj == "BackDugme")
					{
						SacuvajPodesavanja();
						KontrolaMenijaGame.SendMessage("PromeniStanje","0");
					}
					else if(rezkraj == "MatNextDugme")
					{
						SacuvajPodesavanja();
						KontrolaMenijaGame.SendMessage("PromeniStanje","5");
					}
					//In app staff
					else if(rezkraj == "Zakljucano")
					{
						// Setting pomStanje to 4 makes the return from the purchase screen open
						// screen 4; settings are saved first because this screen is being left.
						iOSMeni.OdakleInApp = "InAppOperacije";
						KontrolaSve.pomStanje = 4;
						SacuvajPodesavanja();
						KontrolaMenijaGame.SendMessage("PromeniStanje","7");
					}
				}
			}
			// A release within 0.2 s of grabbing a slider is a tap and flips the operation. A
			// longer hold is a drag, and the side of 0 the slider ends on decides on or off.
			if(Time.realtimeSinceStartup - vremezaklik < 0.2f && PoceoSabiranje)
			{
				ToggleOperacije(operacija);
				PoceoSabiranje = false;
				kliknuto = true;
				pushteno = false;
			}
			else
			{
				if(PoceoSabiranje)
				{
					pushteno = true;
					kliknuto = false;
					PoceoSabiranje = false;
					if(SliderSabiranje.transform.localPosition.x < 0.0f)
					{
						PostaviFalse(operacija);
					}
					else
					{
						PostaviTrue(operacija);
					}
				}
			}
		}
		if(kliknuto)
		{
			if(VratiOperaciju())
			{
				SliderSabiranje.transform.localPosition = Vector3.MoveTowards(SliderSabiranje.transform.localPosition,new Vector3(0.65f,SliderSabiranje.transform.localPosition.y,SliderSabiranje.transform.localPosition.z),0.1f);
			}
			else
			{
				SliderSabiranje.transform.localPosition = Vector3.MoveTowards(SliderSabiranje.transform.localPosition,new Vector3(-0.65f,SliderSabiranje.transform.localPosition.y,SliderSabiranje.transform.localPosition.z),0.1f);
			}
			// MoveTowards lands exactly on its target, so comparing with 0.65 exactly ends the
			// animation once the slider arrives.
			if(Mathf.Abs(SliderSabiranje.transform.localPosition.x) == 0.65f)
			{
				kliknuto = false;
			}
		}
		if(pushteno)
		{
			if(SliderSabiranje.transform.localPosition.x < 0.0f)
			{
				SliderSabiranje.transform.localPosition = Vector3.MoveTowards(SliderSabiranje.transform.localPosition,new Vector3(-0.65f,SliderSabiranje.transform.localPosition.y,SliderSabiranje.transform.localPosition.z),0.1f);
			}
			else
			{
				SliderSabiranje.transform.localPosition = Vector3.MoveTowards(SliderSabiranje.transform.localPosition,new Vector3(0.65f,SliderSabiranje.transform.localPosition.y,SliderSabiranje.transform.localPosition.z),0.1f);
			}
			if(Mathf.Abs(SliderSabiranje.transform.localPosition.x) == 0.65f)
			{
				pushteno = false;
				// The click sound plays only when a drag's snap reaches its end.
				GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme",1);
			}
		}
	}

	/// <summary>
	/// Returns the flag of the last grabbed slider; an index outside 0 to 3 gives false.
	/// </summary>
	bool VratiOperaciju()
	{
		if(operacija == 0)
		{
			return sabiranje;
		}
		else if(operacija == 1)
		{
			return oduzimanje;
		}
		else if(operacija == 2)
		{
			return mnozenje;
		}
		else if(operacija == 3)
		{
			return deljenje;
		}
		return false;
	}

	void PostaviTrue(int oper)
	{
		if(oper == 0)
		{
			sabiranje = true;
		}
		else if(oper == 1)
		{
			oduzimanje = true;
		}
		else if(oper == 2)
		{
			mnozenje = true;
		}
		else if(oper == 3)
		{
			deljenje = true;
		}
		Zatamni[oper].SetActive(false);

	}

	void PostaviFalse(int oper)
	{
		if(oper == 0)
		{
			sabiranje = false;
		}
		else if(oper == 1)
		{
			oduzimanje = false;
		}
		else if(oper == 2)
		{
			mnozenje = false;
		}
		else if(oper == 3)
		{
			deljenje = false;
		}
		Zatamni[oper].SetActive(true);
	}

	/// <summary>
	/// Shows the overlay only if the operation was on, then flips the flag; for example, sabiranje
	/// true shows Zatamni[0] and becomes false.
	/// </summary>
	void ToggleOperacije(int oper)
	{
		GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme",1);
		if(oper == 0)
		{
			Zatamni[0].SetActive(sabiranje);
			sabiranje = !sabiranje;
		}
		else if(oper == 1)
		{
			Zatamni[1].SetActive(oduzimanje);
			oduzimanje = !oduzimanje;
		}
		else if(oper == 2)
		{
			Zatamni[2].SetActive(mnozenje);
			mnozenje = !mnozenje;
		}
		else if(oper == 3)
		{
			Zatamni[3].SetActive(deljenje);
			deljenje = !deljenje;
		}
	}

	/// <summary>
	/// Stores the option right away, hides all five radio buttons and shows the chosen one, so
	/// opcija must be 0 to 4; the multiplication and division rows below accept 0 to 2.
	/// </summary>
	void PromeniSabiranje(int opcija)
	{
		opcijaSabiranje = opcija;
		PlayerPrefs.SetInt("SabiranjeOpcija",opcija);
		for(int i = 0; i<5;i++)
		{
			SabiranjeRadioB[i].SetActive(false);
		}
		SabiranjeRadioB[opcijaSabiranje].SetActive(true);
	}
	void PromeniOduzimanje(int opcija)
	{
		opcijaOduzimanje = opcija;
		PlayerPrefs.SetInt("OduzimanjeOpcija",opcija);
		for(int i = 0; i<5;i++)
		{
			OduzimanjeRadioB[i].SetActive(false);
		}
		OduzimanjeRadioB[opcijaOduzimanje].SetActive(true);
	}
	void PromeniMnozenje(int opcija)
	{
		opcijaMnozenje = opcija;
		PlayerPrefs.SetInt("MnozenjeOpcija",opcija);
		for(int i = 0; i<3;i++)
		{
			MnozenjeRadioB[i].SetActive(false);
		}
		MnozenjeRadioB[opcijaMnozenje].SetActive(true);
	}
	void PromeniDeljenje(int opcija)
	{
		opcijaDeljenje = opcija;
		PlayerPrefs.SetInt("DeljenjeOpcija",opcija);
		for(int i = 0; i<3;i++)
		{
			DeljenjeRadioB[i].SetActive(false);
		}
		DeljenjeRadioB[opcijaDeljenje].SetActive(true);
	}

	/// <summary>
	/// The press sound plays for any object passed in, which excludes slider holders, while only
	/// objects whose name contains Dugme animate.
	/// </summary>
	void AnimateButton(GameObject btn, int Onoff)
	{
		if(Onoff == 1)
		{
			GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme",1);
			if(btn.name.Contains("Dugme"))
			{
				btn.GetComponent<Animation>()["DugmeScale"].speed = 1.0f;
				btn.GetComponent<Animation>().Play("DugmeScale");
			}
		}
		else
		{
			if(btn.name.Contains("Dugme"))
			{
				btn.GetComponent<Animation>()["DugmeScale"].speed = -1.0f;
				btn.GetComponent<Animation>()["DugmeScale"].normalizedTime = 1.0f;
				btn.GetComponent<Animation>().Play("DugmeScale");
			}
		}
	}

	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if(Physics.Raycast(ray,out hit,30))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}

}
