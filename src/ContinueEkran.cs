/*
 * Runs the continue prompt during gameplay. While it is enabled, the object named
 * GameplayKontroler dims the screen. Update raycasts on press and plays the button's press
 * animation. On release it raycasts again and acts only when both hits name the same object, so
 * sliding off a button cancels it. Continue opens the watch screen and hides this one; end-game
 * and restart set static load targets and activate the cloud transition.
 */
using UnityEngine;

public class ContinueEkran : MonoBehaviour {

	string rez = string.Empty;
	public GameObject WatchEkran;
	public GameObject Oblaci;
	VideoReklame ReklameSkripta;
	public GameObject DugmeContinue;

	// Use this for initialization
	void OnEnable () {
		GameObject.Find("GameplayKontroler").SendMessage("UkljuciVinjetu");
	}
	
	void OnDisable () {
		GameObject.Find("GameplayKontroler").SendMessage("IskljuciVinjetu");
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			
			rez= RaycastFunct(Input.mousePosition);
			if(rez!=string.Empty)
			{
				AnimateButton(GameObject.Find(rez),1);
			}
		}
		if(Input.GetMouseButtonUp(0) && rez!=string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			
			string provera= RaycastFunct(Input.mousePosition);
			if(rez==provera)
			{
			if(provera=="ContinueDugme")
			{
				WatchEkran.SetActive(true);
				// The reverse scale animation has only just started, so the scale is set back by
				// hand before this screen deactivates.
				DugmeContinue.transform.localScale = new Vector3(1f,1f,1f);
				this.gameObject.SetActive(false);
			}
			else if(provera=="EndGameDugme")
			{
					GameObject.Find("VideoReklame").SendMessage("ObicneReklame");
					GeneratorJednacine.PrivremenoMrtav = false;
					KontrolaSve.pomStanje=5;
					UcitajSta.UcitajNivo=1;
					Oblaci.SetActive(true);
				
			}
			else if(provera=="RestartDugme")
			{
					UcitajSta.UcitajNivo=2;
					Oblaci.SetActive(true);

			}
			}
			
		}
		
	}
	
	/// <summary>
	/// Phase 1 plays DugmeScale forward with click sound 1. Phase 2 plays it backward from its end.
	/// Objects whose name lacks Dugme are ignored.
	/// </summary>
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
		// Returns the name of the first collider hit within 30 units, or an empty string on a
		// miss, which callers treat as no button.
		raylo = Camera.main.ScreenPointToRay(tach+((Vector3.forward)*4.71f));
		if(Physics.Raycast(raylo,out hitlo,30f))
		{
			return hitlo.transform.name;			
		}
		return string.Empty;
	}
}
