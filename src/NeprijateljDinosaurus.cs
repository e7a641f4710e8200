/*
 * Concrete enemy that takes its speed from PodesiBrzinu and starts its animator at that speed.
 * Each roar cycle alternates a roar with an idle breath, and the walk sound plays only once x is
 * below 25. A regular death detaches it, reports UmreoNeko to its former parent and destroys it
 * after 2 s. The timed-level death, Umri2, reports the same way but after 1 s rejoins the parent
 * at x = 1000 with Health 1 to walk in again.
 */
using UnityEngine;
using System.Collections;

//klasa za konkretnog dinosa
public class NeprijateljDinosaurus : Neprijatelj {

	public AudioSource ZvukRikanje;
	public AudioSource ZvukHodanje;
	public AudioSource ZvukDisanje;
	Animator MojAnimator;
	public GameObject Efekat;
	GameObject Cale;

	Transform Dete;
	Transform pom;
	GameObject Skelet;
	bool Umreo;
	void Start(){
		// The enemy must already be parented when Start runs. Cale is used for reporting deaths
		// and for rejoining.
		Cale = transform.parent.gameObject;
		MojAnimator = this.transform.GetChild (0).gameObject.GetComponent<Animator> ();
		MojAnimator.speed = Brzina;

	}

	/// <summary>
	/// Flips each cycle, so roars and idle breaths alternate.
	/// </summary>
	bool Richi = true;

	public override void Povredjen(int tip){
		StartCoroutine ("Ranjen");
	}

	//zamagli dinosa
	IEnumerator Ranjen(){
		Efekat.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		Efekat.SetActive(false);
	}

	public override void Povredjen2(int tip){
		//ovde nece nista biti


	}

	public override void Umri(int tip){
		Umreo = true;
		StopCoroutine("PustiHodanje");
		Brzina = 0;
		// Detaching before the report keeps the dying enemy out of the parent's child count.
		transform.parent = null;
		StartCoroutine (SacekajIUmri());
	}

	public override void Umri2(int tip){
		float mrdaj = Brzina;
		Brzina = 0;
		transform.parent = null;
		StartCoroutine (SacekajIUmri2(mrdaj));


	}

	//u zavisnosti od nivoa mozda su brzi
	public void PodesiBrzinu(float speed){
		Brzina = speed;
		Brzina2 = speed;
	}

	IEnumerator SacekajIUmri(){



		Efekat.SetActive(true);

		MojAnimator.SetBool ("Umri",true);
		Cale.SendMessage ("UmreoNeko",1);

		yield return new WaitForSeconds (2);
		Destroy (this.gameObject);
	}

	IEnumerator SacekajIUmri2(float speed){
		
		Efekat.SetActive(true);
		
		MojAnimator.SetBool ("Umri",true);
		Cale.SendMessage ("UmreoNeko",1);
		
		yield return new WaitForSeconds (1);

		MojAnimator.SetBool ("Umri",false);
		Brzina = speed;
		// Parked far right, so it is the last to arrive again.
		transform.position = new Vector3 (1000, transform.position.y, transform.position.z);
		transform.parent = Cale.transform;
		Efekat.SetActive(false);
		Health = 1;
	}

	//pušta dinosa da "razdvoji razmak ka igraču"
	public override void RichiBre ()
	{
		StartCoroutine ("ZustaviZvukHodanje");
		ZvukHodanje.Stop ();
		StopCoroutine ("PustiHodanje");
		if (Health > 0) {
			if(Richi){
				Richi = false;
				MojAnimator.SetTrigger ("Richi");
				if(SettingsMeni.Zvuci)
					ZvukRikanje.Play();
			}else{

				Richi = true;
				MojAnimator.SetTrigger ("Idle");
				if(SettingsMeni.Zvuci)
					ZvukDisanje.Play();
			}
		}
	}

	IEnumerator ZustaviZvukHodanje(){
		yield return new WaitForSeconds(0.3f);
		UgasiZvuke();
	}

	public override void ZavrshiRikanje ()
	{
		MojAnimator.SetTrigger ("Hodaj");
		StartCoroutine ("PustiHodanje");
	}
	IEnumerator PustiHodanje(){
		yield return new WaitForSeconds (0.3f);
		if (SettingsMeni.Zvuci) {
			if(transform.position.x < 25)
				ZvukHodanje.Play();
		}
	}

	public override void UgasiZvuke ()
	{
		StopCoroutine ("PustiHodanje");
		ZvukHodanje.Stop ();
	}
}
