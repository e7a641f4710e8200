/*
 * Persistent sound holder that other objects reach by the name HolderZvuci through SendMessage.
 * Effects play from Zvuci by index. Spoken lines play from the array for the current language,
 * selected by the static JezikID that Awake loads from PlayerPrefs. Playback is skipped while
 * SettingsMeni.Zvuci is off. Background music sources are looked up per scene by name, and their
 * volume is set to 0.7 or 0 from SettingsMeni.Muzika.
 */
using UnityEngine;
using System.Collections;

public class SkriptaZvuci1 : MonoBehaviour {

	/// <summary>
	/// Index into the language arrays, 0 (English) through 13 (Thai) as tested in PustiGovor.
	/// BossGovor is also indexed by it, so it needs one entry per language.
	/// </summary>
	public static int JezikID = 0;
	
	public GameObject[] PozGame;
	
	public AudioSource[] EngleskiGovor;
	public AudioSource[] NemackiGovor;
	public AudioSource[] SpanskiGovor;
	public AudioSource[] FrancuskiGovor;
	public AudioSource[] ItalijanskiGovor;
	public AudioSource[] PortugalskiGovor;
	public AudioSource[] RuskiGovor;
	public AudioSource[] TurskiGovor;
	public AudioSource[] DanskiGovor;
	public AudioSource[] ArapskiGovor;
	public AudioSource[] GrckiGovor;
	public AudioSource[] IndoneziaGovor;
	public AudioSource[] PoljskiGovor;
	public AudioSource[] ThaiGovor;
	public AudioSource[] BossGovor;
	
	AudioSource Pozadinska;
	AudioSource Pozadinska2;
	public AudioSource[] Zvuci;
	string rez;
	int pozadinskaBroj;
	
	public void PustiPoruku () {
		PustiGovor(Random.Range(6,9));
	}
	
	public void PotraziPozadinsku1()
	{
		Pozadinska = GameObject.Find("PozadinskaPrvaScena").GetComponent<AudioSource>();
		TooglePozadinska(SettingsMeni.Muzika);
	}
	
	public void PotraziPozadinsku2()
	{
		Pozadinska2 = GameObject.Find("PozadinskaGlavnaScena").GetComponent<AudioSource>();
		TooglePozadinska(SettingsMeni.Muzika);
	}
	
	
	
	/// <summary>
	/// Each source is changed only if it has been looked up; the other may still be null.
	/// </summary>
	public void TooglePozadinska(bool Ukljuci)
	{
		
		if(Pozadinska!=null)
		{
			if(Ukljuci)
			{
				Pozadinska.volume=0.7f;
			}
			else
			{
				Pozadinska.volume=0f;
			}
		}
		
		if(Pozadinska2!=null)
		{
			if(Ukljuci)
			{
				Pozadinska2.volume=0.7f;
			}
			else
			{
				Pozadinska2.volume=0f;
			}
		}
	}
	
	void Awake () {
		if (PlayerPrefs.HasKey("IDJezik"))
		{
		JezikID= PlayerPrefs.GetInt("IDJezik");
		}
		// Kept across scene loads so that one instance serves every scene.
		DontDestroyOnLoad(this.gameObject);
	}
	
	public void BossFight () {
		
		if(SettingsMeni.Zvuci)
		{
		BossGovor[JezikID].Play();
		}
	
	}
	
	public void PustiZvukDugme(int red_broj){
		if(SettingsMeni.Zvuci)
		{
		Zvuci[red_broj].Play();
		}
	}
	public void PustiZvukObican(int red_broj){
		if(SettingsMeni.Zvuci)
		{
		Zvuci[red_broj].Play();
		}
	}
	
	public void PustiGovor(int red_broj)
	{
		if(SettingsMeni.Zvuci)
		{
		// A JezikID above 13 plays nothing.
		if (JezikID==0)
		{
			EngleskiGovor[red_broj].Play();
		}
		else if(JezikID==1)
		{
			NemackiGovor[red_broj].Play();
		}
		else if(JezikID==2)
		{
			SpanskiGovor[red_broj].Play();
		}
		else if(JezikID==3)
		{
			FrancuskiGovor[red_broj].Play();
		}
		else if(JezikID==4)
		{
			ItalijanskiGovor[red_broj].Play();
		}
		else if(JezikID==5)
		{
			PortugalskiGovor[red_broj].Play();
		}
		else if(JezikID==6)
		{
			RuskiGovor[red_broj].Play();
		}
		else if(JezikID==7)
		{
			TurskiGovor[red_broj].Play();
		}
		else if(JezikID==8)
		{
			DanskiGovor[red_broj].Play();
		}
		else if(JezikID==9)
		{
			ArapskiGovor[red_broj].Play();
		}
		else if(JezikID==10)
		{
			GrckiGovor[red_broj].Play();
		}
		else if(JezikID==11)
		{
			IndoneziaGovor[red_broj].Play();
		}
		else if(JezikID==12)
		{
			PoljskiGovor[red_broj].Play();
		}
		else if(JezikID==13)
		{
			ThaiGovor[red_broj].Play();
		}
		}
	}
	
	public void PustiPresao(int koliko)
	{

		StartCoroutine(Presao(koliko));

	}
	
	/// <summary>
	/// After the spoken line, this waits half a second and plays effect 7. With sound off, nothing
	/// plays.
	/// </summary>
	IEnumerator Presao(int koliko)
	{
		if(SettingsMeni.Zvuci)
		{
		if (JezikID==0)
		{
		EngleskiGovor[koliko].Play();
		}
		else if(JezikID==1)
		{
		NemackiGovor[koliko].Play();
		}
		else if(JezikID==2)
		{
		SpanskiGovor[koliko].Play();
		}
		else if(JezikID==3)
		{
		FrancuskiGovor[koliko].Play();
		}
		else if(JezikID==4)
		{
		ItalijanskiGovor[koliko].Play();
		}
		else if(JezikID==5)
		{
		PortugalskiGovor[koliko].Play();
		}
		else if(JezikID==6)
		{
		RuskiGovor[koliko].Play();
		}
		else if(JezikID==7)
		{
		TurskiGovor[koliko].Play();
		}
		else if(JezikID==8)
		{
		DanskiGovor[koliko].Play();
		}
		else if(JezikID==9)
		{
		ArapskiGovor[koliko].Play();
		}
		else if(JezikID==10)
		{
		GrckiGovor[koliko].Play();
		}
		else if(JezikID==11)
		{
		IndoneziaGovor[koliko].Play();
		}
		else if(JezikID==12)
		{
		PoljskiGovor[koliko].Play();
		}
		else if(JezikID==13)
		{
		ThaiGovor[koliko].Play();
		}
		
		yield return new WaitForSeconds(0.5f);
       	Zvuci[7].Play();
		}
		yield return null;

	}
	
	public void KlikNaIgraca()
	{
		if(SettingsMeni.Zvuci)
		{
		Zvuci[13].Play();
		}
	}
	
	
	
}
