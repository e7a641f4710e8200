/*
 * A Neprijatelj subclass whose only real behavior is dying. Start caches the parent object and the
 * animator on the first child. Umri plays a two-second death effect and then destroys the object.
 * Umri2 plays the same effect for one second and then recycles the object under its old parent
 * with Health 1. Both death paths tell the parent through UmreoNeko.
 */
using UnityEngine;
using System.Collections;

public class NeprijateljPecinac : Neprijatelj {

	private Animator MojAnimator;
	public GameObject Efekat;
	private GameObject Cale;
	private Transform Dete,pom;
	private GameObject Skelet;
	// Use this for initialization
	void Start () {
		// The parent is cached here because both death paths set transform.parent to null before
		// their coroutines notify it, and SacekajIUmri2 later reattaches to it.
		Cale=transform.parent.gameObject;
		MojAnimator=transform.GetChild (0).gameObject.GetComponent<Animator>();
		// Animator speed is taken from Brzina only here, at startup.
		MojAnimator.speed=Brzina;
	}
	
	public override void RichiBre()
	{

	}

	public override void ZavrshiRikanje()
	{

	}
	
	public override void UgasiZvuke()
	{

	}
	
	public override void Povredjen(int tip)
	{
	}
	public override void Povredjen2(int tip)
	{

	}
	
	public override void Umri(int tip)
	{
		Brzina=0;
		transform.parent=null;
		StartCoroutine (SacekajIUmri ());
	}

	public override void Umri2(int tip)
	{
		// Brzina is saved before it is zeroed so that SacekajIUmri2 can restore it after the
		// one-second effect.
		float speed = Brzina;
		Brzina = 0;
		transform.parent = null;
		StartCoroutine (SacekajIUmri2(speed));
	}
	
	public void PodesiBrzinu(float speed)
	{
		Brzina=speed;
		Brzina2=speed;
	}
	IEnumerator SacekajIUmri()
	{
		Efekat.SetActive (true);
		MojAnimator.SetBool("Umri",true);
		Cale.SendMessage("UmreoNeko",1);
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
	}


	IEnumerator SacekajIUmri2(float speed)
	{
		Efekat.SetActive (true);
		MojAnimator.SetBool("Umri",true);
		Cale.SendMessage("UmreoNeko",1);
		yield return new WaitForSeconds(1);
		MojAnimator.SetBool("Umri",false);
		Brzina = speed;
		// This keeps y and z, moves x to 1000 and reparents the object to Cale; with Health reset
		// to 1 it can die again.
		transform.position = new Vector3(1000,transform.position.y,transform.position.z);
		transform.parent = Cale.transform;
		Efekat.SetActive(false);
		Health = 1;

	}
}
