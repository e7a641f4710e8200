/*
 * Switches between the menu screens in Ekrani and keeps shared startup state in static fields, so
 * that state survives a scene reload while instance fields do not. Awake seeds default PlayerPrefs
 * on the first launch ever. On later launches it counts the launch, or, when the scene loads again
 * in the same run, clears the cloud overlay and reopens the screen saved in pomStanje. Other
 * scripts drive it through SendMessage, passing a screen index as a string.
 */
using UnityEngine;
using System.Collections;

public class KontrolaSve : MonoBehaviour {

	public GameObject Pozadina;
	//		controler za meni
	public GameObject[] Ekrani;
	public static int stanje = -1;
	public static bool prviput = true;
	/// <summary>
	/// Screen reopened on a reload and by VratiSeIzKupovine; the math menu sets it to 4 before
	/// opening the purchase screen.
	/// </summary>
	public static int pomStanje = 5;

	int pokretanje;
	public bool test = false;
	public static bool PrviIkada = false;
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// The index comes as text so SendMessage can carry it; non-numeric text makes int.Parse throw,
	/// and an index outside Ekrani throws. Screen 5 is the only one shown without the background.
	/// </summary>
	public void PromeniStanje(string koji)
	{
		int brojEkrana = int.Parse(koji);
		if(brojEkrana == 5)
		{
			IskljuciPozadinu();
		}
		else
		{
			UkljuciPozadinu();
		}
		for (int i =0;i<Ekrani.Length;i++)
		{
			Ekrani[i].SetActive(false);
		}
		Ekrani[brojEkrana].SetActive(true);
	}

	/// <summary>
	/// Sends Ugasi to the clouds and waits one second before destroying them, which gives that
	/// message time to act.
	/// </summary>
	IEnumerator SkloniOblake()
	{
		GameObject pom = GameObject.Find("oblaci");
		pom.SendMessage("Ugasi");
		yield return new WaitForSeconds(1.0f);
		Destroy(pom);
	}

	void Awake()
	{
		// A missing PokrenuoIkada key marks the first launch; the key is written below, so later
		// launches take the else branch.
		if(!PlayerPrefs.HasKey("PokrenuoIkada"))
		{
			PrviIkada = true;
			PlayerPrefs.SetInt("pokretanje",1);
			PlayerPrefs.SetInt("Tezina",2);
			// With test set, each of the three difficulty keys unlocks up to level 30 instead of
			// level 1.
			if(test)
			{
				PlayerPrefs.SetInt("OtkljucanoDo1",30);
				PlayerPrefs.SetInt("OtkljucanoDo2",30);
				PlayerPrefs.SetInt("OtkljucanoDo3",30);
			}
			else
			{
				PlayerPrefs.SetInt("OtkljucanoDo1",1);
				PlayerPrefs.SetInt("OtkljucanoDo2",1);
				PlayerPrefs.SetInt("OtkljucanoDo3",1);
			}
			PlayerPrefs.SetString("jezik","Engleski");
			PlayerPrefs.SetString("Sabiranje","a");
			PlayerPrefs.SetString("PokrenuoIkada","a");
			PlayerPrefs.SetString("Muzika","a");
			PlayerPrefs.SetString("Zvuci","a");
			PlayerPrefs.SetInt("Igrac",1);
			for(int i=0;i<16;i++)
			{
				PlayerPrefs.SetInt("Tacni"+i.ToString(),0);
				PlayerPrefs.SetInt("Netacni"+i.ToString(),0);
			}
			for(int i=1;i<51;i++)
			{
				PlayerPrefs.SetInt("ZvezdiceT1N"+i.ToString(),0);
				PlayerPrefs.SetInt("ZvezdiceT1N"+i.ToString(),0);
				PlayerPrefs.SetInt("ZvezdiceT1N"+i.ToString(),0);
			}
			PromeniStanje("0");
			prviput = false;
			GameObject.Find("HolderZvuci").SendMessage("PotraziPozadinsku1");
		}
		else
		{	
			// prviput is static, so it is already false when the scene loads again in the same
			// run.
			if(prviput)
			{
				Debug.Log("PrviPut");
				// Counts this launch on top of the stored ones.
				pokretanje = PlayerPrefs.GetInt("pokretanje");
				PlayerPrefs.SetInt("pokretanje",pokretanje+1);
				PromeniStanje("0");
				prviput = false;
			}
			else
			{
				StartCoroutine(SkloniOblake());
				PromeniStanje(pomStanje.ToString());
			}
			// A stored value of "a" means on; anything else means off.
			if(PlayerPrefs.GetString("Muzika") == "a")
			{
				SettingsMeni.Muzika = true;
			}
			else
			{
				SettingsMeni.Muzika = false;	
			}
			GameObject.Find("HolderZvuci").SendMessage("PotraziPozadinsku1");
			if(PlayerPrefs.GetString("Zvuci") == "a")
			{
				SettingsMeni.Zvuci = true;
			}
			else
			{
				SettingsMeni.Zvuci = false;	
			}
		}
	}

	IEnumerator PozoviReklame()
	{
		yield return new WaitForSeconds(1.0f);
	}
	
	public void UkljuciPozadinu()
	{
		Pozadina.SetActive(true);
	}

	public void IskljuciPozadinu()
	{
		Pozadina.SetActive(false);
	}

	public void VratiSeIzKupovine()
	{
		PromeniStanje(pomStanje.ToString());
		Debug.Log(pomStanje);
	}
}
