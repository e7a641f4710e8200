/*
 * Coordinates the gameplay scene's end states and the dimming overlay. Start reads difficulty,
 * current level and that difficulty's unlock limit from PlayerPrefs. Other objects reach this one
 * by name through SendMessage to dim or undim, revive, open the continue screen, or report a win
 * or loss. A win waits two seconds, swaps the gameplay screen for the win screen and may raise the
 * stored unlock limit. A loss hides gameplay at once and shows the loss screen a second later.
 */
using UnityEngine;
using System.Collections;

public class GamePlayKontroler : MonoBehaviour {

	TextAsset aset;
	public GameObject TekstPresaoGame;
	public TextMesh TekstPresao;
	public TextMesh TekstLevel;
	string LevelPrvo = string.Empty;
	string LevelDrugo = string.Empty;
	public GameObject Generator;
	public GameObject GamePlayEkran;
	public GameObject Pozadina1;
	public GameObject Pozadina2;
	public GameObject Matematika;
	public GameObject Neprijatelji;
	public GameObject PobedioEkran;
	public GameObject IzgubioEkran;
	public Vignetting Vinjeta;
	public GameObject Zatamni;
	public GameObject ContinueEkran;
	
	int memorija;
	int TrenutniNivo;
	int OtkljucanoDo;
	int tezina;
	
	void Start () {
		
		memorija = SystemInfo.systemMemorySize;
		
		GameObject.Find("HolderZvuci").SendMessage("PotraziPozadinsku2");
		tezina = PlayerPrefs.GetInt("Tezina");
		TrenutniNivo = PlayerPrefs.GetInt("TrenutniNivo");
		// Unlock progress is stored per difficulty, for example under key OtkljucanoDo2 for
		// difficulty 2.
		OtkljucanoDo = PlayerPrefs.GetInt("OtkljucanoDo"+tezina);
		
		
		Neprijatelji.SetActive(true);
		
	}
	
	public void PrekinuoOzivljavanje()
	{
			ContinueEkran.SetActive(true);
	}
	
	public void UkljuciVinjetu()
	{
		if(memorija>900)
		{
			Zatamni.SetActive(true);
		}
		else
		{
			Zatamni.SetActive(true);
		}
	}
	
	public void IskljuciVinjetu()
	{
		if(Zatamni!=null)
		{
			if(memorija>900)
			{
				Zatamni.SetActive(false);
			}
			else
			{
				Zatamni.SetActive(false);
			}
		}
	}

	public void Ozivi()
	{
		IskljuciVinjetu();
		Neprijatelji.SendMessage("Ozivi");
	}
	
	IEnumerator KasnijeUkljuci()
	{
		yield return new WaitForSeconds(1f);
		IskljuciVinjetu();
	}
	
	public void UkljuciMatematiku(int broj_neprijatelja)
	{
						
		GameObject.Find("HolderZvuci").SendMessage("PustiGovor",4);
		Resources.UnloadUnusedAssets();
		Matematika.SetActive(true);
		Neprijatelji.SetActive(true);
		
	}
	
	public void Pobedio()
	{
		
		GameObject.Find("GeneratorJednacine").SendMessage("PobedioSi");
		StartCoroutine(PobedioSam());
		
		
	}
	
	IEnumerator PobedioSam()
	{
		
		yield return new WaitForSeconds(2f);
		UkljuciVinjetu();
		GamePlayEkran.SetActive(false);
		PobedioEkran.SetActive(true);
		// Example: with OtkljucanoDo at 5, finishing level 5 (5 > 4) stores 6, while replaying
		// level 3 leaves it unchanged.
		if(TrenutniNivo>OtkljucanoDo-1)
		{
			PlayerPrefs.SetInt("OtkljucanoDo"+tezina,TrenutniNivo+1);
		}
		
	}
	
	public void Izgubio()
	{
		StartCoroutine(IzgubioSam());
	}
	
	IEnumerator IzgubioSam()
	{
		
		GamePlayEkran.SetActive(false);
		UkljuciVinjetu();
		yield return new WaitForSeconds(1f);
		IzgubioEkran.SetActive(true);
		
	}
	
	
}
