/*
 * Runs the level-cleared screen. On Start it dims the screen, plays the star reveal for the static
 * brojZvezdica count, and decides whether a like or rate prompt appears before taps are allowed.
 * Taps use the same press/release raycast matching as the other screens, gated by OmoguciKlik,
 * which the prompts turn back on through Omoguci. Menu, next and restart request an ad, set static
 * scene targets and activate the cloud transition; next also advances the stored current level.
 */
using UnityEngine;
using System.Collections;

public class LevelCleared : MonoBehaviour {

	/// <summary>
	/// Star count for the level just played, set before this screen starts. Zvezdice reads it,
	/// stores a best score, and resets it to 0 a second after the reveal.
	/// </summary>
	public static int brojZvezdica=0;
	
	string rez = string.Empty;
	bool prikazireklame=true;
	public GameObject Pobedio50Ekran;
	public GameObject[] ZvezdeHolderi;
	public GameObject KomunikacijaObjekat;
	bool OmoguciKlik=true;
	public GameObject Oblaci;
	/// <summary>
	/// Blocks repeated taps on the next button. It is set on the first tap and cleared only in the
	/// level-30 branch.
	/// </summary>
	bool kliknuo;
	
	bool otkljucano;
	public GameObject iOSEkran;
	int TrenutniNivo;
	int tezina;
	
	
	// Like i Rate stvaritoriji
	bool PrikaziLike;
	bool PrikaziRate;
	System.DateTime VremeSad;
	public GameObject LikeEkran;
	public GameObject RateEkran;
	
	
	void OnDisable () {
		GameObject.Find("GameplayKontroler").SendMessage("IskljuciVinjetu");
	}
	
	public void PustiZvezdicu(int Zvezda)
	{
		GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme",Zvezda);
	}
	
	// Use this for initialization
	void Start () {
		GameObject.Find("GameplayKontroler").SendMessage("UkljuciVinjetu");
		
		int izasoSesija = PlayerPrefs.GetInt("Sesija");
		VremeSad = System.DateTime.Now;
		
	System.Int64 Vrednost;
		// StaroVreme is written by the rate screen's remind-later button as DateTime.ToBinary
		// text. If it is absent, TryParse leaves 0, giving the earliest DateTime and a very large
		// elapsed span.
		System.Int64.TryParse(PlayerPrefs.GetString("StaroVreme"), out Vrednost);
		System.DateTime Poslednje = System.DateTime.FromBinary(Vrednost);
		
		System.TimeSpan Mine = VremeSad.Subtract(Poslednje);
		
		TrenutniNivo = PlayerPrefs.GetInt("TrenutniNivo");
		tezina = PlayerPrefs.GetInt("Tezina");
		StartCoroutine (Zvezdice());
		
		// Prompts are considered only until Rejtovano exists. The like prompt appears once, the
		// first time at least four sessions are recorded. Otherwise a pending RemindMe brings up
		// the rate prompt once more than 24 hours have passed, and deleting the key makes it ask
		// once.
		if(!PlayerPrefs.HasKey("Rejtovano"))
		{
			if(izasoSesija>=4 && !PlayerPrefs.HasKey("Pitao4Sesija"))
			{
		
			PlayerPrefs.SetString("Pitao4Sesija","aaa");
			PrikaziLike = true;
					prikazireklame=false;
			}
			else if(PlayerPrefs.HasKey("RemindMe"))
			{
				if(Mine.TotalHours>24)
				{
					PlayerPrefs.DeleteKey("RemindMe");
					prikazireklame=false;
					PrikaziRate = true;
				}
				else
				{
				}
			}						
			else
			{
			}

		}
		else
		{
		}
		
		// Either prompt leaves taps disabled here until it calls Omoguci.
		if(PrikaziLike)
		{
			LikeEkran.SetActive(true);
			OmoguciKlik=false;
		}
		else if(PrikaziRate)
		{
			RateEkran.SetActive(true);
			OmoguciKlik=false;
		}
	}
	
	
	IEnumerator PustiReklame()
	{
		
		
		int TrenutniNivo = PlayerPrefs.GetInt("TrenutniNivo");

		// Every fifth level (5, 10, 15...) requests the no-video ad variant; other levels request
		// the normal one.
		if(TrenutniNivo%5==0)
		{
			Debug.Log("kraljica "+TrenutniNivo);
			GameObject.Find("VideoReklame").SendMessage("ObicneBezVideoReklame");
		}
		else
		{
		GameObject.Find("VideoReklame").SendMessage("ObicneReklame");
		}
		
		
		yield return new WaitForSeconds(0.6f);
	}
	
	public void Omoguci()
	{
		OmoguciKlik=true;
	}
	
	/// <summary>
	/// Stars appear one after another, 0.67 seconds apart, each with its own sound index (9, 10,
	/// 11). A count outside 1 to 3 shows no stars but still runs the save below.
	/// </summary>
	IEnumerator Zvezdice()
	{
		
	if(brojZvezdica==1)
	{
		ZvezdeHolderi[0].SetActive(true);
		PustiZvezdicu(9);
	}
	else if(brojZvezdica==2)
	{
		ZvezdeHolderi[0].SetActive(true);
		PustiZvezdicu(9);
		yield return new WaitForSeconds(0.67f);
		ZvezdeHolderi[1].SetActive(true);
		PustiZvezdicu(10);
	}
	else if(brojZvezdica==3)
	{
		ZvezdeHolderi[0].SetActive(true);
		PustiZvezdicu(9);
		yield return new WaitForSeconds(0.67f);
		ZvezdeHolderi[1].SetActive(true);
		PustiZvezdicu(10);
		yield return new WaitForSeconds(0.67f);
		ZvezdeHolderi[2].SetActive(true);
		PustiZvezdicu(11);
	}
	
	// Best star count per difficulty and level, for example key ZvezdiceT1N12. It is only ever
	// raised, never lowered.
	int pomBroj = PlayerPrefs.GetInt("ZvezdiceT"+tezina+"N"+TrenutniNivo);
	if(pomBroj<brojZvezdica)
	{
			PlayerPrefs.SetInt("ZvezdiceT"+tezina+"N"+TrenutniNivo,brojZvezdica);
	}
		
	yield return new WaitForSeconds(1f);	
	brojZvezdica=0;
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && OmoguciKlik){
			
			rez= RaycastFunct(Input.mousePosition);
			if(rez!=string.Empty)
			{
				AnimateButton(GameObject.Find(rez),1);
			}
		}
		if(Input.GetMouseButtonUp(0) && OmoguciKlik && rez!=string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			
			string provera= RaycastFunct(Input.mousePosition);
			if(rez==provera)
			{
			if(provera=="ClearedBuyDugme")
			{
				GameObject.Find("VideoReklame").SendMessage("PozoviMoreGames");
							
			}
			else if(provera=="ClearedMenuDugme")
			{
				
					StartCoroutine(PustiReklame());
					
					KontrolaSve.pomStanje=0;
					UcitajSta.UcitajNivo=1;
					Oblaci.SetActive(true);
				
			}
			else if(provera=="ClearedNextDugme" && !kliknuo)
			{
				 StartCoroutine(PustiReklame());
					 kliknuo=true;
					EnemiesSkripta.IzMape=false;
				
				int TrenutniNivo = PlayerPrefs.GetInt("TrenutniNivo");
				
				bool potrazi = false;
				if(PlayerPrefs.HasKey("kupljeno"))
				{
					potrazi = true;					
				}
				
				potrazi=true;
				
				// Level 60 is the last: it shows the final screen and hides this one instead of
				// advancing.
				if(TrenutniNivo==60)
				{	
					Pobedio50Ekran.SetActive(true);
					this.gameObject.SetActive(false);
				}
				else if(TrenutniNivo==30 && !potrazi)
				{
					iOSEkran.SetActive(true);
					kliknuo=false;
				}
				else
				{
				
					// Example: after level 12 this stores 13, then sets scene index 2 as the load
					// target before the clouds appear.
					PlayerPrefs.SetInt("TrenutniNivo",TrenutniNivo+1);
					UcitajSta.UcitajNivo=2;
					Oblaci.SetActive(true);
				}
			}
			else if(provera=="ClearedRestartDugme")
			{
					StartCoroutine(PustiReklame());
					UcitajSta.UcitajNivo=2;
					Oblaci.SetActive(true);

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
