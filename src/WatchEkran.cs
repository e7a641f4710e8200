/*
 * Screen for offering a video. While it is enabled, GameplayKontroler keeps a vignette on. Tapping
 * WatchDugme asks VideoReklame to PustiReklame, and the result arrives through OdgledaoReklame or
 * PrekinuoReklame. Each of these activates the next screen and hides this one. BackDugme goes
 * straight to ContinueEkran.
 */
using UnityEngine;

public class WatchEkran : MonoBehaviour {

	/// <summary>
	/// Holds the name of the object hit on press; it stays set until the next press so that the
	/// release can be compared with it.
	/// </summary>
	private string rez = string.Empty;
	private VideoReklame ReklameSkripta;
	public GameObject PosleVideoEkran,ContinueEkran;
	
	
	
	// Use this for initialization
	void OnEnable () {
		GameObject.Find("GameplayKontroler").SendMessage("UkljuciVinjetu");
	}
	void OnDisable () {
		GameObject.Find("GameplayKontroler").SendMessage("IskljuciVinjetu");
	}
	void Start () {
		ReklameSkripta=GameObject.Find("VideoReklame").GetComponent<VideoReklame>();
	}
	
	public void OdgledaoReklame()
	{
		// The next screen is activated before this one is disabled, which also turns the vignette
		// off through OnDisable.
		PosleVideoEkran.SetActive(true);
		gameObject.SetActive(false);
	}
	public void PrekinuoReklame()
	{
		ContinueEkran.SetActive(true);
		gameObject.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			rez=RaycastFunct (Input.mousePosition);
			if(rez!=string.Empty)
			{
				AnimateButton(GameObject.Find(rez),1);
			}
		}
		
		if(Input.GetMouseButtonUp(0) && rez!=string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			
			string rez2=RaycastFunct (Input.mousePosition);     
			// A tap counts only when press and release hit the same named object, so dragging off
			// a button cancels it.
			if(rez==rez2)
			{
				switch(rez2)
				{
				case "WatchDugme":

				ReklameSkripta.PustiReklame();
				
					break;
				case "BackDugme":
					ContinueEkran.SetActive(true);
					gameObject.SetActive(false);
					break;
				}
			}		
		}
		
	}
	
	
	private void AnimateButton(GameObject btn,int Onoff)
	{
		
		if(Onoff==1)
		{
			if(btn.name.Contains("Dugme"))
			{
				GameObject.Find ("HolderZvuci").SendMessage("PustiZvukDugme",1);
				btn.GetComponent<Animation>()["DugmeScale"].speed=1;
				btn.GetComponent<Animation>().Play("DugmeScale");
			}
		}
		else
		{
			if(btn.name.Contains("Dugme"))
			{
				// DugmeScale is played backward from its end, which undoes the press animation.
				btn.GetComponent<Animation>()["DugmeScale"].speed=-1;
				btn.GetComponent<Animation>()["DugmeScale"].normalizedTime=1;
				btn.GetComponent<Animation>().Play("DugmeScale");
			}
		}			
	}
	
	
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit r;
		Ray ray=Camera.main.ScreenPointToRay(tach+ Vector3.forward * 4.71f);         
		if(Physics.Raycast(ray, out r, 30f))
		{
			// Only the name is returned, so buttons are told apart by name and GameObject.Find
			// resolves that name again later.
			return r.transform.name;
		}
		return string.Empty;
	}


}
