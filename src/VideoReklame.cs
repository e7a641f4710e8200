/*
 * Persists across scenes and bridges Unity to the current Android activity: each outward call
 * fetches UnityPlayer.currentActivity and invokes a Java method by name. ProverioInternet and
 * ProverioReklame take a result string and route it to EnemiesKontroler or NoInternetEkran, based
 * on the position stored by the matching Proveri call. The class also counts sessions in
 * PlayerPrefs and stores the time of the last pause or quit. When the app resumes more than 60
 * minutes after that time, it asks HolderZvuci to PustiPoruku.
 */
using UnityEngine;
using System.Collections;
using System;

public class VideoReklame : MonoBehaviour {

	/// <summary>
	/// Set by ProveriInternet and read by ProverioInternet: 1 routes results to EnemiesKontroler,
	/// and any other value routes them to NoInternetEkran.
	/// </summary>
	int PozicijaNet;
	/// <summary>
	/// Set by ProveriReklame and read by ProverioReklame, with the same 1-or-other routing.
	/// </summary>
	int Pozicija;
	DateTime VremeSad;

	public void OnApplicationPause(bool pauseStatus) {
		if (!pauseStatus) {
			if(PlayerPrefs.HasKey("VremeKadUsao")){
			VremeSad=System.DateTime.Now;
			// The timestamp is stored as the string form of DateTime.ToBinary, so it is parsed
			// back to Int64 and decoded with FromBinary; a stored value that is not a number makes
			// Convert.ToInt64 throw.
			Int64 oldValue = System.Convert.ToInt64(PlayerPrefs.GetString("VremeKadUsao"));
			DateTime oldTime = DateTime.FromBinary(oldValue);
			TimeSpan ts = VremeSad.Subtract(oldTime);
			
			// Example: resuming 90 minutes after the stored time gives TotalMinutes 90, so the
			// message plays and the time is reset. At 45 minutes nothing happens, and the old time
			// stays until the next pause overwrites it.
			if(ts.TotalMinutes>60){
				//prikazi poruku
				GameObject.Find("HolderZvuci").SendMessage("PustiPoruku");
				PlayerPrefs.SetString("VremeKadUsao",System.DateTime.Now.ToBinary().ToString());
			}
			}



			
		} else {
			// Pausing records the current time, which the resume branch above compares against.
			PlayerPrefs.SetString("VremeKadUsao",System.DateTime.Now.ToBinary().ToString());	
		}
	}

	void OnApplicationQuit() {
		// Save forces the PlayerPrefs write to disk, since the process is ending.
		PlayerPrefs.SetString("VremeKadUsao",System.DateTime.Now.ToBinary().ToString());
		PlayerPrefs.Save ();	
	}

	public void PromeniJezik(string pom)
	{
		// Only the first language ever passed is stored; later calls leave the key unchanged.
		if(!PlayerPrefs.HasKey("jezik")){
			PlayerPrefs.SetString("jezik",pom);
		}
	}


	void Start () {
	
		// Sesija counts starts of this component: it is incremented when present, or created as 1
		// on the first run.
		if(PlayerPrefs.HasKey("Sesija")){
			int sesija=PlayerPrefs.GetInt("Sesija");
			sesija+=1;
			PlayerPrefs.SetInt("Sesija",sesija);
		}
		else{
			PlayerPrefs.SetInt("Sesija",1);
			// StaroVreme is written only on the very first session.
			PlayerPrefs.SetString("StaroVreme",System.DateTime.Now.ToBinary().ToString());	
		}
		DontDestroyOnLoad(gameObject);
	}

	IEnumerator ReklamePocetak(){
		yield return new WaitForSeconds(1);	
		ObicneReklame();
	}

	public void ProveriInternet(int lokacija)
	{
		PozicijaNet = lokacija;
		// Every outward call follows this pattern; the using blocks dispose both Java proxies
		// right after the call.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("ProveriNet");
			}
		}
		
	}

	public void ProverioInternet(string poruka)
	{
		
		// Any reply other than exactly "imanet" counts as no connection.
		if(poruka=="imanet")
		{
			// A successful check chains into ProveriReklame, which passes the stored position on
			// as 1 or 2.
			if(PozicijaNet == 1)
				ProveriReklame(1);
			else
				ProveriReklame(2);
		}
		else{
			if(PozicijaNet == 1)
				GameObject.Find("EnemiesKontroler").SendMessage("ProverioSve","NemaReklame");
			else
				GameObject.Find("NoInternetEkran").SendMessage("NemaNet");
		}
		
	}


	public void ProveriReklame(int Odakle)
	{
		Pozicija = Odakle;
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("ProveriReklame");
			}
		}
		
	}

	public void ProverioReklame(string poruka)
	{
		
		// Any reply other than exactly "imavideo" counts as no video available.
		if(poruka=="imavideo")
		{
			if(Pozicija==1)
				GameObject.Find("EnemiesKontroler").SendMessage("ProverioSve","ImaReklame");
			else
				GameObject.Find("NoInternetEkran").SendMessage("ImaReklame");
		}
		else{
			if(Pozicija==1)
				GameObject.Find("EnemiesKontroler").SendMessage("ProverioSve","NemaReklame");
			else
				GameObject.Find("NoInternetEkran").SendMessage("NemaReklame");
		}		
	}
	
	public void PustiReklame()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("PustiReklame");
			}
		}
	}
	
	public void OdgledaoReklame(string aaa)
	{
		// GameObject.Find only finds active objects, so WatchEkran must be active when this
		// arrives; the argument is ignored.
		GameObject.Find("WatchEkran").SendMessage("OdgledaoReklame");
	}

	public void PrekinuoReklame(string aaa)
	{
		GameObject.Find("WatchEkran").SendMessage("PrekinuoReklame");
	}
	
	public void ObicneReklame()
	{
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("Reklame","blaaa");
			}
		}
	}

	public void ObicneBezVideoReklame()
	{
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("BezVideoReklame","blaaa");
			}
		}
	}

	public void PozoviRate()
	{
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("Rate","blaaa");
			}
		}
			Debug.Log ("zovem rate");
	}
	
	public void PozoviMoreGames()
	{
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("MoreGames","blaaa");
			}
		}
		Debug.Log ("zovem more");
	}

	public void PedesetiPredjen()
	{
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("PedesetiPredjen","blaaa");
			}
		}
	}

	public void Kupi()
	{
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("Kupi","blaaa");
			}
		}
	}

	public void VratiKupovinu()
	{
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("VratiKupovinu","blaaa");
			}
		}
	}

	public void OtvoriZevsa()
	{
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("OtvoriZevsa","blaaa");
			}
		}
	}

	public void OtvoriIgricu(string broj)
	{
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{				
				jo.Call("OtvoriIgricu",broj);
			}
		}
	}


public void LogujEvent(string dogadjaj)
{
	// This only writes to the Unity console; unlike LogujFlurry, nothing is passed to the Android
	// side.
	Debug.Log (dogadjaj);
}
	

	public void LogujFlurry(string dogadjaj)
	{
		
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("FlurryDogadjaj",dogadjaj);
			}
		}
	}

}
