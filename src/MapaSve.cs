/*
 * Drives the level map, a horizontal strip of level buttons that scrolls with inertia and opens a
 * level or goes back when tapped. OnEnable reads difficulty and progress from PlayerPrefs, tells
 * each level child how to draw itself, and moves the map to the furthest unlocked level inside
 * fixed scroll limits. Update turns a press into a drag of MapaCela, or into a tap when the press
 * is released quickly on the same object. After a drag, the averaged recent speed keeps the map
 * moving until it decays.
 */
using UnityEngine;
using System.Collections;

public class MapaSve : MonoBehaviour {
	
	public GameObject Oblaci;
	public GameObject KontrolaMenija;

	string rez = "";

	//			iOS staff
	bool PoceoScroll = false;
	bool ZavrshiScrollBool = false;
	float PocetnaMis;
	float PocetnaMapa;
	float Pozicija;
	float MouseSpeed;
	public GameObject MapaCela;
	public GameObject SviLeveli;
	int AktivniNivo;
	float GranicaLevo;
	float GranicaDesno;
	Vector3 AktivnaPozicija;
	float Prosecna;
	/// <summary>
	/// Holds the last 100 per-frame horizontal mouse speeds, newest at index 99; cleared on each
	/// press and summed on release to give the inertia speed.
	/// </summary>
	float[] ProsecneBrzine;
	public Transform LevelHolder;

	float pocetnoVremeKlika;

	//				neki podaci
	bool prviput = true;
	int OtkljucanoDo;
	int tezina;
	int TrenutniNivo;

	void OnEnable()
	{
		if(KontrolaSve.PrviIkada)
		{
			GameObject.Find("VideoReklame").SendMessage("LogujEvent","Ekran:3MapaEkran");
			GameObject.Find("VideoReklame").SendMessage("LogujFlurry","Ekran:3MapaEkran");
		}
		tezina = PlayerPrefs.GetInt("Tezina");
		TrenutniNivo = PlayerPrefs.GetInt("TrenutniNivo");
		OtkljucanoDo = PlayerPrefs.GetInt("OtkljucanoDo"+tezina.ToString());
		PodesiNivoe();

		ProsecneBrzine = new float[100];
		// The right limit is the world x of the screen's left edge, and the left limit mirrors it
		// minus 61.43. For example, an edge at -5 gives limits of -56.43 and -5.
		GranicaDesno = Camera.main.ScreenToWorldPoint(new Vector3(0,0,0)).x;
		GranicaLevo = -GranicaDesno - 61.43f;

		AktivniNivo = OtkljucanoDo;
		// Shifts the map left by the world x of the furthest unlocked level plus 3, then clamps
		// it; OtkljucanoDo must be at least 1, or GetChild receives -1.
		MapaCela.transform.position = new Vector3(MapaCela.transform.position.x - SviLeveli.transform.GetChild(AktivniNivo-1).position.x - 3  ,0,0);
		if(MapaCela.transform.position.x < GranicaLevo)
		{
			MapaCela.transform.position = new Vector3(GranicaLevo,0,0);
		}
		else if(MapaCela.transform.position.x > GranicaDesno)
		{
			MapaCela.transform.position = new Vector3(GranicaDesno,0,0);
		}
		AktivnaPozicija = MapaCela.transform.position;
		if(prviput)
		{
			prviput = false;
		}
		else
		{
			MapaCela.transform.position = AktivnaPozicija;
		}
	}

	/// <summary>
	/// Child i gets the star count for level i+1 followed by two digits. The first digit is the
	/// type: 2 for every fifth level, 1 for levels ending in 3 or 7, else 0. The second is the
	/// state: 2 for the furthest unlocked level, 1 for levels before it, 0 beyond. For example,
	/// level 13 with 3 stars and OtkljucanoDo 20 gets "311".
	/// </summary>
	public void PodesiNivoe()
	{
		if(OtkljucanoDo > 60)
		{
			OtkljucanoDo = 60;	
		}
		for(int i = 0; i < LevelHolder.childCount; i++)
		{
			int brojZvezdica = PlayerPrefs.GetInt("ZvezdiceT"+tezina.ToString()+"N"+(i+1).ToString());
			if(OtkljucanoDo == i+1)
			{
				if((i+1)%5 == 0)
				{
					LevelHolder.GetChild(i).SendMessage("PodesiSve",brojZvezdica.ToString()+"22");
				}
				else if((i+1)%10 == 3 || (i+1)%10 == 7)
				{
					LevelHolder.GetChild(i).SendMessage("PodesiSve",brojZvezdica.ToString()+"12");
				}
				else
				{
					LevelHolder.GetChild(i).SendMessage("PodesiSve",brojZvezdica.ToString()+"02");
				}
			}
			else if(i+1 < OtkljucanoDo)
			{
				if((i+1)%5 == 0)
				{
					LevelHolder.GetChild(i).SendMessage("PodesiSve",brojZvezdica.ToString()+"21");
				}
				else if((i+1)%10 == 3 || (i+1)%10 == 7)
				{
					LevelHolder.GetChild(i).SendMessage("PodesiSve",brojZvezdica.ToString()+"11");
				}
				else
				{
					LevelHolder.GetChild(i).SendMessage("PodesiSve",brojZvezdica.ToString()+"01");
				}
			}
			else 
			{
				if((i+1)%5 == 0)
				{
					LevelHolder.GetChild(i).SendMessage("PodesiSve",brojZvezdica.ToString()+"20");
				}
				else if((i+1)%10 == 3 || (i+1)%10 == 7)
				{
					LevelHolder.GetChild(i).SendMessage("PodesiSve",brojZvezdica.ToString()+"10");
				}
				else
				{
					LevelHolder.GetChild(i).SendMessage("PodesiSve",brojZvezdica.ToString()+"00");
				}	
			}
		}
	}

	/// <summary>
	/// Sums all 100 samples and divides by 50, so the result is twice their mean; slots still 0
	/// after a short drag pull it toward zero.
	/// </summary>
	public float ProsecnaJe()
	{
		float val = 0;
		for(int i=0; i<100 ; i++)
		{
			val = val + ProsecneBrzine[i];
		}
		return val/50;
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			KontrolaMenija.SendMessage("PromeniStanje","4");
		}
		//			iOS staff
		if(Input.GetMouseButtonDown(0))
		{
			for(int i=0;i<100;i++)
			{
				ProsecneBrzine[i]=0;
			}
			ZavrshiScrollBool = false;
			rez = RaycastFunct(Input.mousePosition);
			if(rez !="")
			{
				AnimateButton(GameObject.Find(rez),1);
			}
			PocetnaMis = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			PocetnaMapa = MapaCela.transform.position.x;
			Pozicija = PocetnaMapa;
			PoceoScroll = true;
			pocetnoVremeKlika = Time.realtimeSinceStartup;
		}
		else if(PoceoScroll)
		{
			// While the button is held, the target moves by a tenth of the Mouse X axis and is
			// clamped to the limits; the map moves at most 0.5 units per frame toward it.
			MouseSpeed = Input.GetAxis("Mouse X");
			Pozicija = Pozicija + MouseSpeed/10.0f;
			Pozicija = Mathf.Clamp(Pozicija,GranicaLevo,GranicaDesno);
			MapaCela.transform.position = Vector3.MoveTowards(MapaCela.transform.position,new Vector3(Pozicija,0,0),0.5f);
			for(int i=1;i<100;i++)
			{
				ProsecneBrzine[i-1] = ProsecneBrzine[i];
			}
			ProsecneBrzine[99] = MouseSpeed;
		}
		else if(ZavrshiScrollBool)
		{
			// Inertia loses 3% of the speed each frame and stops below 0.3; a speed of 2.0 takes
			// about 63 frames to stop.
			MouseSpeed = Mathf.Lerp(MouseSpeed,0.0f,0.03f);
			if(Mathf.Abs(MouseSpeed) < 0.3f)
			{
				ZavrshiScrollBool = false;
				MouseSpeed = 0;
			}
			Pozicija = Pozicija + MouseSpeed/10.0f;
			Pozicija = Mathf.Clamp(Pozicija,GranicaLevo,GranicaDesno);
			MapaCela.transform.position = Vector3.MoveTowards(MapaCela.transform.position,new Vector3(Pozicija,0,0),0.5f);
		}
		if(Input.GetMouseButtonUp(0))
		{
			MouseSpeed = ProsecnaJe();
			ZavrshiScrollBool = true;
			PoceoScroll = false;
			if(rez != "")
			{
				AnimateButton(GameObject.Find(rez),2);
				string rezkraj = RaycastFunct(Input.mousePosition);
				// A tap counts only if it is released on the pressed object within 0.3 s. Level
				// buttons are named Level plus a number, so Substring(5) turns Level12 into 12.
				if(rez == rezkraj && Time.realtimeSinceStartup - pocetnoVremeKlika < 0.3f)
				{
					if(rezkraj == "BackDugme")
					{
						KontrolaMenija.SendMessage("PromeniStanje","4");
					}
					else if(rezkraj.Contains("Level"))
					{
						string tacna = rezkraj.Substring(5);
						Debug.Log(tacna);
						UcitajNivo(int.Parse(tacna));
					}
				}
			}
		}
	}

	public void UcitajNivo(int Nivo)
	{
		// Only unlocked levels start: the number is stored in TrenutniNivo, UcitajSta.UcitajNivo
		// is set to 2 and the clouds are shown. A locked level only plays sound 14.
		if(OtkljucanoDo >= Nivo)
		{
			GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme",1);
			PlayerPrefs.SetInt("TrenutniNivo",Nivo);
			UcitajSta.UcitajNivo = 2;
			Oblaci.SetActive(true);
		}
		else
		{
			GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme",14);
		}
	}

	IEnumerator ZavrshiScroll()
	{
		ZavrshiScrollBool = true;
		yield return null;
	}

	void AnimateButton(GameObject btn, int Onoff)
	{
		if(Onoff == 1)
		{
			if(btn.name.Contains("Dugme"))
			{
				GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme",1);
				btn.GetComponent<Animation>()["DugmeScale"].speed = 1.0f;
				btn.GetComponent<Animation>().Play("DugmeScale");
			}
		}
		else
		{
			if(btn.name.Contains("Dugme"))
			{
				// On release the scale clip plays backwards from its end, undoing the press
				// animation.
				btn.GetComponent<Animation>()["DugmeScale"].speed = -1.0f;
				btn.GetComponent<Animation>()["DugmeScale"].normalizedTime = 1.0f;
				btn.GetComponent<Animation>().Play("DugmeScale");
			}
			
		}
	}

	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		
		// Returns the name of an object hit within 30 units, or an empty string, which callers
		// treat as no button.
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if(Physics.Raycast(ray,out hit,30))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
	
}
