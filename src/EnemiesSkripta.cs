/*
 * Runs one level of the equation game: Start reads the chosen character, difficulty and current
 * level from PlayerPrefs, sets the background, then either builds a timed level (level numbers
 * ending in 3 or 7) or a regular wave. A wave is built by moving enemies out of three holder
 * transforms under this object. The children of this transform are the live enemies. A correct
 * answer picks the leftmost child, and a bullet damages it when it passes that child's x. Deaths
 * come back through UmreoNeko, which moves the progress bar, reports how many enemies remain,
 * pulls off-screen enemies closer and declares a win at zero children. An enemy reaching the
 * player triggers IzgubioSi, and Ozivi resumes the level.
 */
using UnityEngine;
using System.Collections;

public class EnemiesSkripta : MonoBehaviour {

	public static bool IzMape = false;
	public GameObject Decko;
	public GameObject Devojka;

	//progress stvari 
	public GameObject ProgresDecko;
	public GameObject ProgresDevojka;
	public Material PozadinaMat;
	public Animator KameraShake;

	//metak koji ide do dinosa
	public GameObject Metak;
	/// <summary>
	/// Bullet target: x = 100 at the bullet's starting height, so it keeps flying right until it
	/// passes the target enemy.
	/// </summary>
	Vector3 LetiKa;
	bool LetiMetak;
	Vector3 PocetnaMetak;

	public GameObject SpecialInfo;
	public TextMesh TekstNivo;
	public GameObject NivoBroj;
	public GameObject ContinueEkran;
	public GameObject FailedEkran;

	/// <summary>
	/// Added to the right screen edge so GranicaDesno lies half a unit past the visible area.
	/// </summary>
	float VelicinaNeprijatelja = 0.5f;
	float PocetakDesno = 20;
	float DuzinaKolone = 100;

	VideoReklame ReklameSkripta;

	bool presao;
	bool poginuo;

	GameObject ZvuciHolder;

	//objekti na sceni svi dinosi
	public Transform[] GlavniNeprijatelji;
	public Transform HolderEnemies1;
	public Transform HolderEnemies2;
	public Transform HolderEnemies3;
	public Transform Progress;
	/// <summary>
	/// Both are set to the leftmost enemy by DamagePrvi, and Update uses Drugi as the bullet's
	/// target.
	/// </summary>
	GameObject Prvi;
	GameObject Drugi;
	float GranicaDesno;

	//brojevi trenutni su nivi i tezina
	int Nivo;
	int tezina;
	int PocetniBrojNeprijatelja;
	int BrojUbijenih;
	/// <summary>
	/// Progress bar step per killed enemy: the bar's total travel divided by the enemy count.
	/// </summary>
	float RazmakProgres;

	//Progres i ostale stvari
	Vector3 MrdajProgresKa;
	bool IspaliMunju;
	Transform Meta;
	Vector3 MetaPoz;

	bool mrtav;
	bool editor;

	//broj neprijatelja po nivou i tezini 
	int[] BrojNeprijateljaEasy = {3,4,6,8,9,8,8,8,8,9,10,10,10,10,11,12,12,12,12,1,12,12,12,12,1,13,12,12,14,13,14,14,14,14,15,14,14,16,16,15,17,16,18,18,19,17,16,16,17,19,19,19,19,20,21,21,21,22,22,22,22,22,23,23,23,23};
	int[] BrojNeprijateljaMedium = {3,4,6,8,8,10,10,10,12,12,12,12,14,14,14,14,14,14,16,16,16,16,16,16,18,18,18,20,20,20,20,22,22,22,22,22,22,24,24,26,26,26,28,28,28,30,30,30,30,32,31,33,33,33,34,34,34,35,35,35,36,37,38,38,39,40};
	int[] BrojNeprijateljaHard = {4,6,8,8,10,10,12,12,14,14,16,16,16,16,18,18,18,18,22,22,22,22,24,24,24,26,26,26,28,28,28,30,30,30,32,32,34,34,36,36,38,36,38,40,40,40,40,40,42,42,41,43,43,43,43,43,44,45,45,45,45,46,47,48,48,50};

	//vremena za nivoe
	int[] VremeEasy = {30,35,40,45,50,55,60,65,70,75,80,90};
	int[] VremeMedium = {30,40,50,55,60,70,80,85,90,100,110,120};
	int[] VremeHard = {30,40,50,55,60,70,80,85,90,110,130,150};

	public GameObject PredReklameEkran;


	/// <summary>
	/// Set only from the presence of the PlayerPrefs keys, whatever their value.
	/// </summary>
	bool Odgledao10;
	bool Odgledao20;
	bool Odgledao30;

	bool NapetaMuzika;


	public GameObject BossTekst;

	/// <summary>
	/// True while a timed level runs. It stops the progress bar easing and makes bullet hits call
	/// Damage2 instead of Damage.
	/// </summary>
	bool NaVreme;
	public GameObject Counter;
	public TextMesh CounterText;
	/// <summary>
	/// Countdown bookkeeping: start time, accumulated pause time, start of the current pause,
	/// current remaining time and the initial count.
	/// </summary>
	float PocetnoVreme;
	float VremeUPauzi;
	float VremePocetakPauze;
	float TrenutnoVreme;
	float VremePocetnoCount;
	public GameObject Bar;

	void Start () {
		ReklameSkripta = GameObject.Find("VideoReklame").GetComponent<VideoReklame>();

		if (PlayerPrefs.HasKey("Odgledao10")){
			Odgledao10 = true;
		}
		if (PlayerPrefs.HasKey("Odgledao20")){
			Odgledao20 = true;
		}
		if (PlayerPrefs.HasKey("Odgledao30")){
			Odgledao30 = true;
		}


		ZvuciHolder = GameObject.Find("HolderZvuci");

		// Any value other than 1, including a missing key (GetInt returns 0), shows Devojka.
		if (PlayerPrefs.GetInt("Igrac") == 1) {
			Decko.SetActive(true);
			Devojka.SetActive(false);
		} else {
			Devojka.SetActive(true);
			Decko.SetActive(false);
		}

		MrdajProgresKa = Progress.localPosition;

		// Provisional values. The regular path recomputes both after spawning.
		PocetniBrojNeprijatelja = transform.childCount;
		RazmakProgres = 4.8f / PocetniBrojNeprijatelja;

		tezina = PlayerPrefs.GetInt ("Tezina");

		if (PlayerPrefs.HasKey ("TrenutniNivo")) {
			// Stored level numbers are one-based and Nivo is zero-based, so stored 13 gives Nivo
			// 12.
			Nivo = PlayerPrefs.GetInt ("TrenutniNivo") - 1;
		} else {
			Nivo = 0;
		}
		PodesiPozadinu (Nivo);

		// World x of the screen's right edge, used as the line enemies are moved to or measured
		// against.
		GranicaDesno = Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width, 0, 0)).x;
		GranicaDesno += VelicinaNeprijatelja;

		// Example: Nivo 12 is level 13 and 13 % 10 = 3, so it is timed. Nivo 16 (level 17) is
		// timed too.
		if ((Nivo + 1) % 10 == 3 || (Nivo + 1) % 10 == 7) {
			Bar.SetActive(false);
			GenerishiNaVreme();
			GameObject.Find("GeneratorJednacine").SendMessage("UkljuciNavreme");
		} else {
			GenerishiNeprijatelje ();
		}

		// Captured after generation so the bullet can be returned here after every hit.
		PocetnaMetak = Metak.transform.position;
		LetiKa = new Vector3 (100, Metak.transform.position.y, Metak.transform.position.z);


		// The static flag limits this screen event to the first Start in the process.
		if (KontrolaSve.PrviIkada) {
			GameObject.Find("VideoReklame").SendMessage("LogujEvent","Ekran:4GameplayEkran");
			GameObject.Find("VideoReklame").SendMessage("LogujFlurry","Ekran:4GameplayEkran");
			KontrolaSve.PrviIkada = false;
		}


		if (tezina == 1) {
			GameObject.Find("VideoReklame").SendMessage("LogujEvent","LevelProgress:PoceoNivoEasy:Nivo" + (Nivo + 1).ToString());
		} else if (tezina == 2) {
			GameObject.Find("VideoReklame").SendMessage("LogujEvent","LevelProgress:PoceoNivoMedium:Nivo" + (Nivo + 1).ToString());
		} else {
			GameObject.Find("VideoReklame").SendMessage("LogujEvent","LevelProgress:PoceoNivoHard:Nivo" + (Nivo + 1).ToString());
		}
		// Level-start events go to Flurry only for levels 1 to 30.
		if ((Nivo+1) < 31) {
			GameObject.Find("VideoReklame").SendMessage("LogujFlurry","PoceoNivo:" + (Nivo+1).ToString());
		}

	}

	/// <summary>
	/// Chooses by the Nivo field in blocks of ten: Nivo 0–9 loads poz0, and so on up to poz5 for 50
	/// and above.
	/// </summary>
	public void PodesiPozadinu(int pom){
		if (Nivo < 10) {
			PozadinaMat.mainTexture =  Resources.Load("Pozadine/poz0") as Texture;
		} else if (Nivo < 20) {
			PozadinaMat.mainTexture =  Resources.Load("Pozadine/poz1") as Texture;
		} else if (Nivo < 30) {
			PozadinaMat.mainTexture =  Resources.Load("Pozadine/poz2") as Texture;
		} else if (Nivo < 40) {
			PozadinaMat.mainTexture =  Resources.Load("Pozadine/poz3") as Texture;
		} else if (Nivo < 50) {
			PozadinaMat.mainTexture =  Resources.Load("Pozadine/poz4") as Texture;
		} else {
			PozadinaMat.mainTexture =  Resources.Load("Pozadine/poz5") as Texture;
		}

		// Releases textures no longer referenced after the material's texture is swapped.
		Resources.UnloadUnusedAssets ();

	}

	void Update(){





		if(!NaVreme) {
			// Eases the bar 5% of the remaining distance per frame toward the target set in
			// UmreoNekoCekaj.
			Progress.localPosition = Vector3.Lerp(Progress.localPosition,MrdajProgresKa,0.05f);
		}





		if (LetiMetak && !GeneratorJednacine.Pauza) {
			// Moves 0.25 units per frame, so the bullet's speed depends on frame rate. The bullet
			// freezes while the game is paused.
			Metak.transform.position = Vector3.MoveTowards(Metak.transform.position,LetiKa,0.25f);

			if (Metak.transform.position.x > Drugi.transform.position.x) {
				//direktan hitac
				if(NaVreme)
					Drugi.SendMessage("Damage2",1);
				else
					Drugi.SendMessage("Damage",1);
				LetiMetak = false;
				Metak.SetActive(false);
				// Hides the bullet and resets it so the next Pogodio can fire it again.
				Metak.transform.position = PocetnaMetak;

			}
		}


		if (NaVreme && !GeneratorJednacine.Pauza && !GeneratorJednacine.PrivremenoMrtav) {
		// Refreshes at most every 0.01 s. Remaining time = initial count − (elapsed − paused).
		// Example: count 30, start at 10 s, now 25 s, paused 3 s gives 30 − (15 − 3) = 18.
		if (Time.time - VremePoziva > 0.01f){
			VremePoziva = Time.time;
				TrenutnoVreme = VremePocetnoCount - (Time.time - PocetnoVreme - VremeUPauzi);

				// Reaching zero ends a timed level as a win, and NaVreme is cleared so this runs
				// only once.
				if(TrenutnoVreme <= 0) {
					NaVreme = false;
					TrenutnoVreme = 0;
					PobedioSi();
					GameObject.Find("GeneratorJednacine").SendMessage("SpustiDole");
				}

				CounterText.text = FormatSeconds(TrenutnoVreme);
			}
		}

	}

	/// <summary>
	/// PoceoPauzu must precede ZavrshioPauzu. Each pair adds the pause length to VremeUPauzi, which
	/// the countdown subtracts.
	/// </summary>
	public void PoceoPauzu(){
		VremePocetakPauze = Time.time;
	}

	public void ZavrshioPauzu(){
		VremeUPauzi += Time.time - VremePocetakPauze;
	}

	/// <summary>
	/// The third field is hundredths of a second. Example: 75.437 gives d = 7543, minutes 1,
	/// seconds 1543 / 100 = 15, hundredths 43, so "01:15:43".
	/// </summary>
	private string FormatSeconds(float elapsed)
	{
		 int d = (int)(elapsed*100.0f);
		 int minutes = d / (60 * 100);
		 int seconds = (d % (60 * 100)) / 100;
		 int hundredths = d % 100;
		 return System.String.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, hundredths);
	}


	/// <summary>
	/// Time of the last countdown refresh, used to throttle updates in Update.
	/// </summary>
	float VremePoziva;
	public void GenerishiNaVreme(){

		float PocetakDesno = 15;
		float DuzinaKolone = 7;

		int PocetniSpawn;
		float tempEasy, tempHard;


		Transform PomTransform = null;
		int indeksVremena = 0;
		// Example: Nivo 2 gives index 0, Nivo 6 gives 1, Nivo 12 gives 10 / 10 * 2 = 2, and Nivo
		// 16 gives 3.
		if ((Nivo + 1) % 10 == 3) {
			indeksVremena = (Nivo - 2) / 10 * 2;
		}else if ((Nivo + 1) % 10 == 7) {
			indeksVremena = (Nivo - 6) / 10 * 2 + 1;
		}
	

		// Difficulty 1 is easy, 2 is medium, and any other value uses the hard settings. With
		// equal bounds, Random.Range later returns exactly that speed.
		if (tezina == 1) {
			tempEasy = 0.7f;
			tempHard = 0.7f;
			PocetniSpawn = BrojNeprijateljaEasy [Nivo];
			DuzinaKolone = 10;
			TrenutnoVreme = VremeEasy[indeksVremena];
		} else if (tezina == 2) {
			tempEasy = 0.8f;
			tempHard = 0.8f;
			PocetniSpawn = BrojNeprijateljaMedium [Nivo];
			DuzinaKolone = 9;
			TrenutnoVreme = VremeMedium[indeksVremena];
		} else {
			tempEasy = 1.1f;
			tempHard = 1.1f;
			PocetniSpawn = BrojNeprijateljaHard [Nivo];
			DuzinaKolone = 7;
			TrenutnoVreme = VremeHard[indeksVremena];
		}

			bool MrdajBrojac = false;
			// Makes ten attempts with r in 1..3, since the integer Range excludes the upper bound.
			// If the chosen holder is empty, the code falls back to holder 3. If that is empty
			// too, the attempt spawns nothing.
			for (int i = 0; i < 10 ; i++) {

			int r = Random.Range (1, 4);
			if (r == 1 && HolderEnemies1.childCount > 0) {
				PomTransform = HolderEnemies1.GetChild (0);
				MrdajBrojac = true;
			} else if (r == 2 && HolderEnemies2.childCount > 0) {
				PomTransform = HolderEnemies2.GetChild (0);
				MrdajBrojac = true;
			} else if (HolderEnemies3.childCount > 0) {
				PomTransform = HolderEnemies3.GetChild (0);
				MrdajBrojac = true;
			}

			if (MrdajBrojac) {
				MrdajBrojac = false;

				// Reparenting removes the enemy from its holder, so GetChild(0) next returns a
				// different one.
				PomTransform.parent = this.transform;
				// Each enemy lands randomly within a column DuzinaKolone wide, keeping 0.3 from
				// the column's edges. Example for easy: centre 15 and width 10 give x in [10.3,
				// 19.7], and the next column is centred at 25.
				PomTransform.position = new Vector3 (PocetakDesno + Random.Range (-DuzinaKolone / 2 + 0.3f, DuzinaKolone / 2 - 0.3f), PomTransform.position.y, PomTransform.position.z);
				PocetakDesno += DuzinaKolone;

				PomTransform.gameObject.SetActive (true);
				PomTransform.gameObject.SendMessage ("PodesiBrzinu", Random.Range (tempEasy, tempHard));
			}

		}

			// Moves the first spawned enemy (child 0) to the right edge so it is on screen at
			// once.
			transform.GetChild (0).position = new Vector3 (GranicaDesno, transform.GetChild (0).position.y, transform.GetChild (0).position.z);

			GameObject OvajDruzi = GameObject.Find ("oblaci");
			OvajDruzi.SendMessage ("Ugasi");

		CounterText.text = FormatSeconds(TrenutnoVreme);
		Counter.SetActive(true);
		// Timing starts after spawning. VremePocetnoCount keeps the initial value that Update
		// counts down from.
		PocetnoVreme = Time.time;
		VremePocetnoCount = TrenutnoVreme;
		NaVreme = true;
		GameObject.Find("GameplayKontroler").SendMessage("UkljuciMatematiku",100);




	}


	//prva staza svi dinosi random iz holdera
	public void GenerishiNeprijatelje () {

		float PocetakDesno = 15;
		float DuzinaKolone = 7;

		int PocetniSpawn;
		float tempEasy, tempHard;
		if (tezina == 1) {
			tempEasy = 0.7f;
			tempHard = 0.7f;
			PocetniSpawn = BrojNeprijateljaEasy [Nivo];
			DuzinaKolone = 10;
		} else if (tezina == 2) {
			tempEasy = 0.8f;
			tempHard = 0.8f;
			PocetniSpawn = BrojNeprijateljaMedium [Nivo];
			DuzinaKolone = 9;
		} else {
			tempEasy = 1.1f;
			tempHard = 1.1f;
			PocetniSpawn = BrojNeprijateljaHard [Nivo];
			DuzinaKolone = 8;
		}

		Transform PomTransform;
		// Unlike the timed path, this path does not check for empty holders. GetChild(0) needs the
		// chosen holder to still hold a child.
		for (int i = 0; i < PocetniSpawn ; i++) {

				int r = Random.Range (1, 4);
				if (r == 1) {
					PomTransform = HolderEnemies1.GetChild (0);
				} else if (r == 2) {
					PomTransform = HolderEnemies2.GetChild (0);
				} else {
					PomTransform = HolderEnemies3.GetChild (0);
				}
				PomTransform.parent = this.transform;
				PomTransform.position = new Vector3 (PocetakDesno + Random.Range (-DuzinaKolone / 2 + 0.3f, DuzinaKolone / 2 - 0.3f), PomTransform.position.y, PomTransform.position.z);
				PocetakDesno += DuzinaKolone;

				PomTransform.gameObject.SetActive (true);
				PomTransform.gameObject.SendMessage ("PodesiBrzinu", Random.Range (tempEasy, tempHard));



		}

			transform.GetChild (0).position = new Vector3 (GranicaDesno, transform.GetChild (0).position.y, transform.GetChild (0).position.z);

		//BOSS NIVOI XD
		if ((Nivo + 1) % 5 == 0) {
			int i = ((Nivo + 1) / 5 - 1);

			GlavniNeprijatelji[i].parent = this.transform;
			GlavniNeprijatelji[i].position = new Vector3(1000,GlavniNeprijatelji[i].position.y,GlavniNeprijatelji[i].position.z);

			GlavniNeprijatelji[i].gameObject.SetActive (true);
			GlavniNeprijatelji[i].gameObject.SendMessage ("PodesiBrzinu", 1.2f);
		}

		// The count now includes the boss, so the bar's 4.68 units of travel are split across
		// every enemy.
		PocetniBrojNeprijatelja = transform.childCount;
		RazmakProgres = 4.68f / PocetniBrojNeprijatelja;



			GameObject OvajDruzi = GameObject.Find ("oblaci");
			OvajDruzi.SendMessage ("Ugasi");



		StartCoroutine (PrikaziKojiNivo ());

		bool kupljeno = false;
		if (PlayerPrefs.HasKey ("kupljeno")) {
			kupljeno = true;
		}

		// Level 9, with the video not yet watched and nothing bought, goes through ProverioReklame
		// with "nema", which starts the math directly.
		if ((Nivo + 1) == 9 && !Odgledao10 && !kupljeno) {
			ProverioReklame("nema");
		} else  if ((Nivo+1) % 5 == 0) {
			SpecialInfo.SetActive (true);
			// Boss levels show SpecialInfo and disable this object, which also stops its Update.
			gameObject.SetActive (false);
		}else{

			GameObject.Find("GameplayKontroler").SendMessage("UkljuciMatematiku",PocetniBrojNeprijatelja);
		}


	
	}

	public void ProverioReklame(string p){
		// Only "ima" shows the pre-ad screen. Any other string starts the math with the current
		// enemy count.
		if (p == "ima") {
			PredReklameEkran.SetActive (true);
			gameObject.SetActive (false);		
		} else {
			GameObject.Find("GameplayKontroler").SendMessage("UkljuciMatematiku",PocetniBrojNeprijatelja);
		}
	}

	//koroutina što prikazuje koji nivo
	IEnumerator PrikaziKojiNivo () {
		// Appends the level number to the label's existing text.
		TekstNivo.text += " " + (Nivo + 1).ToString ();
		NivoBroj.SetActive (true);
		yield return null;
	}


	//kad je tačan odgovor ispali metak ka prvom dinosu
	public void Pogodio(){
		// The target is chosen immediately, and the bullet is launched 0.5 s later by PogodioBre.
		DamagePrvi ();
		StartCoroutine ("PogodioBre");
	}

	IEnumerator PogodioBre(){
		yield return new WaitForSeconds (0.5f);
		Metak.SetActive (true);
		LetiMetak = true;
	}

	/// <summary>
	/// Finds the child with the smallest x. Children at x ≥ 10000 are never chosen. When that child
	/// is the last one and this shot will finish it (a Pracovek, or Health 1), PresaoJe is sent
	/// first.
	/// </summary>
	public void DamagePrvi(){
		int brojac = -1;
		float poz = 10000;
		for (int i = 0; i < transform.childCount; i++) {
			float temp = transform.GetChild (i).position.x;
			if (temp < poz) {
				brojac = i;
				poz = temp;
			}
		}
		if (brojac != -1) {
			Prvi = transform.GetChild (brojac).gameObject;
			Drugi = Prvi;
			if (transform.childCount == 1) {
				if (Prvi.name.Contains ("Pracovek")) {
					GameObject.Find ("GeneratorJednacine").SendMessage ("PresaoJe");
				} else if (Prvi.GetComponent<NeprijateljDinosaurus> ().Health == 1) {
					GameObject.Find ("GeneratorJednacine").SendMessage ("PresaoJe");
				}
			}
		}

	}

	public void UmreoNeko(int cudoviste){
		StartCoroutine(UmreoNekoCekaj(cudoviste));
	}

	public IEnumerator KraljicaPrikazana(){
		yield return new WaitForSeconds (0.5f);
		KameraShake.SetTrigger ("Shake");
		GameObject.Find("HolderZvuci").SendMessage ("BossFight");
		yield return null;
	}

	public IEnumerator UmreoNekoCekaj(int cudoviste){
		// The short wait lets the dying enemy's unparenting settle before the children are
		// counted.
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("GeneratorJednacine").SendMessage ("NoviNeprijatelj");
		if (!NaVreme) {
			// Shifts the bar target one step right of the bar's current position.
			MrdajProgresKa = new Vector3 (Progress.localPosition.x + RazmakProgres, Progress.localPosition.y, Progress.localPosition.z);
		}

		int vidljivi = 0;
		int brojdece = transform.childCount;
		// No children left means every enemy is dead: a win.
		if (brojdece == 0) {
			GameObject.Find("GeneratorJednacine").SendMessage("SviPobijeni");
			PobedioSi();
		} else {
			// On a boss level, one remaining child means the boss fight starts.
			if(brojdece == 1 && (Nivo+1) % 5 == 0){
				StartCoroutine (KraljicaPrikazana());
				GameObject.Find("GeneratorJednacine").SendMessage("PocelaKraljica");
				GameObject.Find("GeneratorJednacine").SendMessage("JedanOstao");
			}else if(brojdece == 1) {
				GameObject.Find("GeneratorJednacine").SendMessage("JedanOstao");
			} else if (brojdece == 2) {
				GameObject.Find("GeneratorJednacine").SendMessage("DvaOstala");
			}


			// Counts children left of GranicaDesno. If none are on screen, the wave is pulled in.
			for (int i = 0; i < transform.childCount; i++) {
				if (transform.GetChild (i).gameObject.transform.position.x < GranicaDesno) {
					vidljivi++;
				}
			}

			if (vidljivi == 0) {
				PomeriBlize ();
			} 

		}
	}

	//pomera sve dinose bliže, da prvi dođe do desne ivice ekrana
	public void PomeriBlize(){
		int brojac = -1;
		float poz = 1000;
		for (int i = 0; i < transform.childCount; i++) {
			float temp = transform.GetChild (i).position.x;
			if (temp < poz) {
				brojac = i;
				poz = temp;
			}
		}
		if (brojac != -1) {
			if (brojac == 0 && (Nivo+1) % 5 == 0) {
				float rez = transform.GetChild (brojac).position.x - GranicaDesno;
				rez -= 1;
				PomeriSveNaLevo(rez);
			} else {
				float rez = transform.GetChild (brojac).position.x - GranicaDesno;
				PomeriSveNaLevo (rez);
			}

		}
	}

	public void PomeriSveNaLevo(float pomeraj){
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).Translate (-pomeraj, 0, 0);
		}
	}

	public void PobedioSi(){
		// Ignored while dead. Setting presao makes any later IzgubioSi do nothing.
		if (!mrtav) {
			presao = true;
			StartCoroutine ("Proslava");
		}
	}
	public IEnumerator Proslava (){
		// After 1 s, plays the level-cleared sound with the star count, triggers the visible
		// character's win animation and reports the win.
		yield return new WaitForSeconds (1);
		GameObject.Find ("HolderZvuci").SendMessage ("PustiPresao",LevelCleared.brojZvezdica);
		if (Decko.activeInHierarchy == true) {
			Decko.GetComponent<Animator> ().SetTrigger ("AktivirajPobedu");
		} else {
			Devojka.GetComponent<Animator> ().SetTrigger ("AktivirajPobedu");
		}
		GameObject.Find("GameplayKontroler").SendMessage("Pobedio");
	}

	public void IzgubioSi(){
		// Runs once per death. It pauses the countdown, freezes and pushes back the enemies,
		// lowers the equation and starts the ad check.
		if (!mrtav && !presao) {
			mrtav = true;
			GeneratorJednacine.PrivremenoMrtav = true;
			PoceoPauzu();
			GameObject.Find ("GameplayKontroler").SendMessage ("UkljuciVinjetu");
			GameObject.Find ("HolderZvuci").SendMessage ("PustiZvukDugme", 3);
			Stani ();
			PomeriNazad ();
			GameObject.Find("GeneratorJednacine").SendMessage("SpustiDole");
			ReklameSkripta.ProveriInternet (1);

		}
	}
	public void ProverioSve(string poruka){
		// Only "ImaReklame" offers the continue screen. Any other message shows the failed screen.
		if (poruka == "ImaReklame") {
			ContinueEkran.SetActive (true);
		} else {
			FailedEkran.SetActive(true);
		}
	}



	/// <summary>
	/// Uses the same formula as PomeriBlize, but here the leftmost enemy is near the player, so rez
	/// is negative and the wave moves right. Example: x = −5.6 with edge 10.5 gives rez −16.1, a
	/// move of +16.1.
	/// </summary>
	public void PomeriNazad(){
		int brojac = -1;
		float poz = 1000;
		for (int i = 0; i < transform.childCount; i++) {
			float temp = transform.GetChild (i).position.x;
			if (temp < poz) {
				brojac = i;
				poz = temp;
			}
		}
		if (brojac != -1) {
			if (brojac == 0 && (Nivo+1) % 5 == 0) {
				float rez = transform.GetChild (brojac).position.x - GranicaDesno;
				rez -= 1;
				PomeriSveNaDesno (rez);
			} else {
				float rez = transform.GetChild (brojac).position.x - GranicaDesno;
				PomeriSveNaDesno (rez);
			}
		}
	}


	public void PomeriSveNaDesno(float pomeraj){
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).Translate (-pomeraj, 0, 0);
		}
	}
	/// <summary>
	/// Order: close the pause interval, push back, resume the enemies, then clear the death flags.
	/// If no enemies remain, the level is won.
	/// </summary>
	public void Ozivi(){
		ZavrshioPauzu();
		PomeriNazad();
		Kreni();
		GeneratorJednacine.PrivremenoMrtav = false;
		mrtav = false;
		if (transform.childCount == 0) {
			PobedioSi();
		}
	}

	public void Stani(){
		// Forwards the pause to every live enemy. Kreni below does the same to resume them.
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).gameObject.SendMessage ("Stani");
		}
	}
	public void Kreni(){
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).gameObject.SendMessage ("Kreni");
		}
	}



}
