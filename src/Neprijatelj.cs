using UnityEngine;
using System.Collections;

//apstraktna klasa koja se naslađuje kasnije
public abstract class Neprijatelj : MonoBehaviour {

	/// <summary>
	/// Only dinosaurs run the periodic roar pause.
	/// </summary>
	public bool Dino;

	public int Health;

	//lokacija na kojoj će dinosi ići (u levo kao da se pomeraju)
	Vector3 Destinacija;

	//metode koje se razlikuju kod dinosa, devojke i proleće
	public abstract void RichiBre ();
	public abstract void ZavrshiRikanje();
	public abstract void UgasiZvuke();
	public abstract void Povredjen(int tip);
	public abstract void Umri(int tip);
	public abstract void Povredjen2(int tip);
	public abstract void Umri2(int tip);

	protected bool MozeZvuk = true;

	//razmak od pocetka do pocetka animacije razdvajanja dinosa kad se primakne ka igracu,
	//koristi se u skripti ispod
	public float DuzinaKoraka = 1.7f;

	//da ne bi razmaci bili preveliki
	private bool Moze = true;

	protected bool hodaj = true;

	//kasnije se dodeljuje za svaki nivo
	protected float Brzina = 0.3f;
	protected float Brzina2 = 0.3f;

	public int TipNeprijatelja = 1;

	/// <summary>
	/// Crossing this x loses the level, but only while still parented; dying enemies unparent
	/// first.
	/// </summary>
	private float GranicaDoIgraca = -5.6f;

	void Awake(){
		// Far-left target makes MoveTowards a constant leftward walk at Brzina units per second.
		Destinacija = new Vector3(-1000,this.transform.position.y, this.transform.position.z);
	}

	void Update () {
		if (hodaj && Health > 0) {
			transform.position = Vector3.MoveTowards(this.transform.position,Destinacija,Time.deltaTime*Brzina);

			if (this.transform.position.x <= GranicaDoIgraca && transform.parent != null) {
				transform.parent.gameObject.SendMessage("IzgubioSi");
			}
		}

		if (Dino) {
			// Roaring starts once the enemy is within x < 25; Moze keeps only one Richi cycle
			// running at a time.
			if (this.transform.position.x < 25) {
				if (hodaj && Moze && Health > 0) {
					Moze = false;
					StartCoroutine("Richi");
				}
			}

		}
	}


	IEnumerator Richi (){

		ZavrshiRikanje ();
		yield return new WaitForSeconds (DuzinaKoraka);

			hodaj = false;
		Brzina = 0;


			//ovde brat zvuk rikanja u metodi
			RichiBre ();


		yield return new WaitForSeconds (1);
			hodaj = true;
			Brzina = Brzina2;
			Moze = true;
		

	}

	//stavlja dinosa u pauzu
	public void Stani(){
		UgasiZvuke ();
		hodaj = false;
		StopCoroutine ("Richi");
		Moze = false;
		// Child 0 must carry the Animator; pausing freezes the animation too.
		transform.GetChild (0).gameObject.GetComponent<Animator> ().enabled = false;
	}

	//otpauzira dinosa
	public void Kreni(){
		StopCoroutine ("Richi");
		Moze = true;

		transform.GetChild (0).gameObject.GetComponent<Animator> ().enabled = true;
		Brzina = Brzina2;
		hodaj = true;
		ZavrshiRikanje ();
	}

	//kad dinosu skine health u vidu da je umro
	public void Damage(int tip){
		// A shot aimed at an enemy that an earlier shot already downed is spent.
		if (Health <= 0) return;
		Health--;

		if (Health <= 0) {
			GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme",15);
			Umri (tip);
		}else{
			Povredjen(tip);
		}
	}

	public void Damage2(int tip){
		// Timed-level hit: Umri2 recycles the enemy instead of destroying it.
		if (Health <= 0) return;
		Health--;

		if (Health <= 0) {
			// Ends the roar as Richi would, so Umri2 keeps the walking speed for the comeback.
			StopCoroutine("Richi");
			hodaj = true;
			Brzina = Brzina2;
			Moze = true;
			Umri2 (tip);
		}else{
			Povredjen2(tip);
		}
	}


}
