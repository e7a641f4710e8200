/*
 * Persistent transition object. It survives scene loads, plays sound 6 and loads scene index 3
 * after one second. Ugasi later fires the Otvori animator trigger, plays the sound again, and
 * destroys the object a second after.
 */
using UnityEngine;
using System.Collections;

public class Medjuscena : MonoBehaviour {
	
	
    public Animator MojAnimator;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this.gameObject);
		StartCoroutine("PustiIUcitaj");

	}
	
	IEnumerator PustiIUcitaj () {		

        GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme", 6);

        yield return new WaitForSeconds(1.0f);
		Application.LoadLevel(3);
	}
	
	public void Ugasi()
	{
		StartCoroutine("Zatvori");
	}
	
	IEnumerator Zatvori()
	{
                
        MojAnimator.SetTrigger("Otvori");
        
        GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme", 6);        

        yield return new WaitForSeconds(1.0f);
        Destroy(this.gameObject);
	}
}
