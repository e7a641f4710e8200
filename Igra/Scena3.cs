using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Scene 3, gameplay: the controllers, the equation panel, the enemy line, the heroes and every screen
/// that opens over the level, wired as the editor had them.
/// </summary>
static class Scena3 {

	// The forty texts that XMLDrugaScena fills, in its order (screen|name|English text), placed by the
	// meaning of the interface entry each takes; 7 and 8 take none and keep the text they are built with.
	static readonly string[] Natpisi = {
		"Pauza|MuzikaTekst|Music", "Pauza|ZvukTekst|Sounds", "Watch|Pitanje|Do you want to continue?",
		"Posle|Hvala|Thanks! You got an extra life.", "Continue|NastaviTekst|Continue", "Posle|OkTekst|OK",
		"Pauza|Naslov|Pause", "NoNet|OkTekst|OK", "NoOffers|OkTekst|OK",
		"Sezdeseti|Naslov|Congratulations!", "Restart|Pitanje|Restart the level?", "NoOffers|Poruka|No videos right now",
		"Rate|OceniTekst|Rate", "Cleared|JosIgaraTekst|More games", "Cleared|DaljeTekst|Next",
		"NoNet|WiFiTekst|Wi-Fi settings", "Quit|DaTekst|Yes", "Watch|GledajTekst|Watch",
		"Pauza|NastaviTekst|Resume", "Sezdeseti|Poruka|You cleared all the levels!", "Doyou|Pitanje|Do you like the game?",
		"Continue|KrajTekst|End game", "Opis|IgrajTekst|Play", "Pauza|PonovoTekst|Restart",
		"Watch|Poruka|Watch a video to continue", "Rate|KasnijeTekst|Later", "Sezdeseti|KupiTekst|Buy",
		"Pauza|MeniTekst|Menu", "Opis|Naslov|Boss fight!", "Quit|Pitanje|Leave the level?",
		"Cleared|Pohvala|Great job!", "Rate|Pitanje|Rate us", "NoNet|Poruka|No internet connection",
		"Cleared|Naslov|Level cleared!", "Rate|NeTekst|No, thanks", "Restart|NeTekst|No",
		"Quit|NeTekst|No", "Doyou|NeTekst|No", "Failed|Naslov|Level failed", "Failed|PonovoTekst|Try again"
	};

	public static void Gradi()
	{
		// Camera, with the animator that shakes it when a boss comes
		Camera kamera = Alati.Kamera();
		Animator tresi = Alati.Dodaj<Animator>(kamera.gameObject);

		// The level's music, found by HolderZvuci
		Alati.Zvuk("PozadinskaGlavnaScena", null);

		// Background (its material takes the level's picture) and a panel before it
		GameObject pozadina = Alati.Objekat("Pozadina");
		Renderer pozRend = Alati.Dodaj<Renderer>(pozadina);
		Alati.Dodaj<LayerPozadina>(pozadina);
		GameObject pano = Alati.Objekat("Pano", null, 0, -3.5f);
		Alati.Dodaj<Renderer>(pano);
		Alati.Dodaj<EfekatSkripta>(pano);

		// Dimming behind the screens, and the clouds that load the next scene
		GameObject zatamni = Alati.Objekat("Zatamni");
		Alati.Dodaj<Renderer>(zatamni);
		zatamni.SetActive(false);
		GameObject oblaci = Alati.Objekat("OblaciPrelaz");
		Alati.Dodaj<UcitajSta>(oblaci);
		oblaci.SetActive(false);

		// Heroes: the boy's skinned body moves its bones to the baked vertices
		GameObject decko = Heroj("Decko");
		GameObject kosa = Alati.Objekat("Kosa", decko);
		Mesh mreza = new Mesh();
		mreza.vertices = new Vector3[] { new Vector3(0, 0.5f, 0), new Vector3(-0.2f, 0.3f, 0), new Vector3(0.2f, 0.3f, 0) };
		Alati.Dodaj<SkinnedMeshRenderer>(kosa).sharedMesh = mreza;
		for(int i = 0; i < 3; i++)
		{
			Alati.Objekat("Kost" + (i + 1), kosa);
		}
		Alati.Dodaj<Puppet2D_Bakedmesh>(kosa);
		GameObject devojka = Heroj("Devojka");

		// The shot, hidden until an answer is right
		GameObject metak = Alati.Objekat("Metak", null, -6, -1.5f);
		Alati.Dodaj<Renderer>(metak);
		Queue red = Alati.Dodaj<Queue>(metak);
		red.layerName = "Dino";
		red.SortingNumber = 3;
		metak.SetActive(false);

		// HUD: pause button, level label, progress bar, countdown and the three stars of timed levels
		GameObject hud = Alati.Objekat("GamePlayEkran");
		Alati.Dugme("PauzaDugme", hud, 7.5f, 4);
		TextMesh nivo = Alati.Tekst("NivoBroj", hud, 0, 4, "Level");
		nivo.gameObject.SetActive(false);
		GameObject bar = Alati.Objekat("Bar", hud, -2.4f, 3.2f);
		Transform progres = Alati.Objekat("Progress", bar).transform;
		GameObject brojac = Alati.Objekat("Counter", hud, 0, 3.2f);
		TextMesh brojacTekst = Alati.Tekst("CounterText", brojac);
		brojac.SetActive(false);
		GameObject[] zvezdiceHud = new GameObject[3];
		for(int i = 0; i < 3; i++)
		{
			zvezdiceHud[i] = Alati.Tekst("Zvezdica" + (i + 1), hud, 5 + i * 0.6f, 3.2f, "*").gameObject;
			zvezdiceHud[i].SetActive(false);
		}

		// Three holders of enemies, each enough for the largest wave (50), and the twelve bosses
		GameObject holder1 = Alati.Objekat("HolderEnemies1");
		GameObject holder2 = Alati.Objekat("HolderEnemies2");
		GameObject holder3 = Alati.Objekat("HolderEnemies3");
		for(int i = 1; i <= 50; i++)
		{
			Neprijatelj("Raptor" + i, holder1, true, 1);
			Neprijatelj("Triceratops" + i, holder2, true, 1);
			Neprijatelj("Pracovek" + i, holder3, false, 1);
		}
		GameObject kraljice = Alati.Objekat("GlavniNeprijatelji");
		Transform[] glavni = new Transform[12];
		for(int i = 0; i < 12; i++)
		{
			glavni[i] = Neprijatelj("Kraljica" + (i + 1), kraljice, true, 3).transform;
			GameObject celjusti = Alati.Objekat("Celjusti", glavni[i].gameObject);
			Alati.Dodaj<Renderer>(celjusti);
			Alati.Dodaj<SetRenderQueue>(celjusti);
		}

		// The equation panel's object comes before the screens, so it takes the frame's Escape before the
		// pause screen does and does not pause again at once
		GameObject gen = Alati.Objekat("GeneratorJednacine");

		// Screens, inactive until a script opens them
		GameObject pauza = Alati.Objekat("PauzaEkran");
		GameObject mojDialog = Alati.Objekat("MojDialog", pauza);
		Alati.Dugme("ResumeDugme", mojDialog, -7.5f, 2.5f);
		Alati.Dugme("RestartDugme", mojDialog, -6, 2.5f);
		Alati.Dugme("MenuDugme", mojDialog, -4.5f, 2.5f);
		GameObject muzikaOff = Alati.Objekat("MuzikaOff", Alati.Dugme("MusicDugme", mojDialog, -3, 2.5f));
		GameObject zvuciOff = Alati.Objekat("ZvuciOff", Alati.Dugme("SoundDugme", mojDialog, -1.5f, 2.5f));
		GameObject quit = Alati.Objekat("QuitDialog", pauza);
		Alati.Dugme("YesQuitDugme", quit, 0, 2.5f);
		Alati.Dugme("NoQuitDugme", quit, 1.5f, 2.5f);
		Alati.Dodaj<QuitEkranSkripta>(quit).Oblaci = oblaci;
		quit.SetActive(false);
		GameObject restart = Alati.Objekat("RestartDialog", pauza);
		Alati.Dugme("YesRestartDugme", restart, 3, 2.5f);
		Alati.Dugme("NoRestartDugme", restart, 4.5f, 2.5f);
		Alati.Dodaj<RestartEkranSkripta>(restart).Oblaci = oblaci;
		restart.SetActive(false);
		PauzaEkranSkripta pes = Alati.Dodaj<PauzaEkranSkripta>(pauza);
		pes.QuitDialog = quit;
		pes.RestartDialog = restart;
		pes.MuzikaOffIcon = muzikaOff;
		pes.ZvuciOffIcon = zvuciOff;
		pes.MojDialog = mojDialog;

		// Level cleared, with its stars and the like and rate prompts inside; level 60 beside it
		GameObject cleared = Alati.Objekat("LevelClearedEkran");
		Alati.Dugme("ClearedNextDugme", cleared, -7.5f, 1);
		Alati.Dugme("ClearedRestartDugme", cleared, -6, 1);
		Alati.Dugme("ClearedMenuDugme", cleared, -4.5f, 1);
		Alati.Dugme("ClearedBuyDugme", cleared, -3, 1);
		GameObject[] zvezde = new GameObject[3];
		for(int i = 0; i < 3; i++)
		{
			zvezde[i] = Alati.Tekst("Zvezda" + (i + 1), cleared, -1 + i, 3.5f, "*").gameObject;
			zvezde[i].SetActive(false);
		}
		GameObject rate = Alati.Objekat("RateEkran", cleared);
		Alati.Dugme("RateDugme", rate, 3, 1);
		Alati.Dugme("SutraDugme", rate, 4.5f, 1);
		Alati.Dugme("NoDugme", rate, 6, 1);
		Alati.Dodaj<RateEkran>(rate);
		rate.SetActive(false);
		GameObject doyou = Alati.Objekat("DoyouEkran", cleared);
		Alati.Dugme("YesDugme", doyou, -7.5f, -0.5f);
		Alati.Dugme("NoDugme", doyou, -6, -0.5f);
		Alati.Dodaj<DoYouEkran>(doyou).RateEkran = rate;
		doyou.SetActive(false);
		GameObject sezdeseti = Alati.Objekat("SezdesetiEkran");
		Alati.Dugme("ClearedRestartDugme", sezdeseti, -1.5f, 1);
		Alati.Dugme("ClearedMenuDugme", sezdeseti, 0, 1);
		Alati.Dugme("ClearedBuyDugme", sezdeseti, 1.5f, 1);
		Alati.Dodaj<SezdesetiEkran>(sezdeseti).Oblaci = oblaci;
		sezdeseti.SetActive(false);
		LevelCleared lc = Alati.Dodaj<LevelCleared>(cleared);
		lc.Pobedio50Ekran = sezdeseti;
		lc.ZvezdeHolderi = zvezde;
		lc.Oblaci = oblaci;
		lc.LikeEkran = doyou;
		lc.RateEkran = rate;
		cleared.SetActive(false);

		// Level failed
		GameObject failed = Alati.Objekat("LevelFailedEkran");
		Alati.Dugme("FailedRestartDugme", failed, -4.5f, -0.5f);
		Alati.Dugme("FailedMenuDugme", failed, -3, -0.5f);
		Alati.Dugme("TryMoreDugme", failed, -1.5f, -0.5f);
		Alati.Dodaj<LevelFailed>(failed).Oblaci = oblaci;
		failed.SetActive(false);

		// The way back after losing: continue opens the watch screen, a full video the after-video screen;
		// the no-internet screen (the enemies' PredReklameEkran) asks the host, then opens the watch screen
		// or the no-offers screen
		GameObject cont = Alati.Objekat("ContinueEkran");
		GameObject dugmeContinue = Alati.Dugme("ContinueDugme", cont, 0, -0.5f);
		Alati.Dugme("RestartDugme", cont, 1.5f, -0.5f);
		Alati.Dugme("EndGameDugme", cont, 3, -0.5f);
		GameObject watch = Alati.Objekat("WatchEkran");
		Alati.Dugme("WatchDugme", watch, 4.5f, -0.5f);
		Alati.Dugme("BackDugme", watch, 6, -0.5f);
		GameObject posle = Alati.Objekat("PosleReklamaEkran");
		Alati.Dugme("OkThanksDugme", posle, -7.5f, -2);
		Alati.Dodaj<PosleReklamaEkran>(posle);
		GameObject noNet = Alati.Objekat("NoInternetEkran");
		Alati.Dugme("OkInternetDugme", noNet, -6, -2);
		Alati.Dugme("WiFIInternetDugme", noNet, -4.5f, -2);
		GameObject noOffers = Alati.Objekat("NoOffersEkran");
		Alati.Dugme("OkOffersDugme", noOffers, -3, -2);
		Alati.Dodaj<NoOffersEkran>(noOffers).Oblaci = oblaci;
		ContinueEkran ce = Alati.Dodaj<ContinueEkran>(cont);
		ce.WatchEkran = watch;
		ce.Oblaci = oblaci;
		ce.DugmeContinue = dugmeContinue;
		WatchEkran we = Alati.Dodaj<WatchEkran>(watch);
		we.PosleVideoEkran = posle;
		we.ContinueEkran = cont;
		NoNetEkran nne = Alati.Dodaj<NoNetEkran>(noNet);
		nne.ContinueEkran = cont;
		nne.NoAdsEkran = noOffers;
		nne.WatchEkran = watch;
		cont.SetActive(false);
		watch.SetActive(false);
		posle.SetActive(false);
		noNet.SetActive(false);
		noOffers.SetActive(false);

		// Fonts and materials of the localized texts: the usual ones and the Thai ones
		Font obicanFont = new Font(), thaiFont = new Font();
		Material obicanMat = new Material(), thaiMat = new Material();

		// The continue question, localized by XMLContinue
		TextMesh pitanje = Alati.Tekst("Pitanje", cont, 0, 2, "Do you want to continue?");
		TextMesh pitanjeEng = Alati.Tekst("Pitanje", cont, 0, 2, "Do you want to continue?");
		pitanjeEng.gameObject.SetActive(false);
		XMLContinue xc = Alati.Dodaj<XMLContinue>(cont);
		xc.ObicanFont = obicanFont;
		xc.ObicanMat = obicanMat;
		xc.ThaiFont = thaiFont;
		xc.ThaiMat = thaiMat;
		xc.Tekstovi = new TextMesh[] { pitanje };
		xc.Tekstovi2 = new TextMesh[] { Alati.Tekst("Pitanjeiza", cont, 0, 2, "Do you want to continue?") };
		xc.EngleskiTekstovi = xc.EngleskiTekstovi2 = new GameObject[] { pitanjeEng.gameObject };

		// Boss description: the boss's picture, name and text
		GameObject opis = Alati.Objekat("OpisEkran");
		Alati.Dugme("ChooseDugme", opis, -1.5f, -2);
		OpisEkran oe = Alati.Dodaj<OpisEkran>(opis);
		oe.Dinos = new GameObject[12];
		for(int i = 0; i < 12; i++)
		{
			oe.Dinos[i] = Alati.Objekat("Slika" + (i + 1), opis, 4, 2.5f);
			oe.Dinos[i].SetActive(false);
		}
		// The second copy is the same mesh; the first shadows ("iza") are their own, as Arabic is reshaped
		// into each of them
		oe.OpisLikaTekst = oe.OpisLikaTekst2 = oe.OpisLikaTekst2iza = Alati.Tekst("OpisLika", opis, 0, 1);
		oe.OpisLikaTekstiza = Alati.Tekst("OpisLikaiza", opis, 0, 1);
		oe.Ime1 = oe.Ime2 = oe.Ime2iza = Alati.Tekst("Ime", opis, 0, 2);
		oe.Ime1iza = Alati.Tekst("Imeiza", opis, 0, 2);
		opis.SetActive(false);

		// The equation panel: the sixteen kinds of problem, the equation and three answer buttons
		GeneratorJednacine gj = Alati.Dodaj<GeneratorJednacine>(gen);
		gj.MatAnimator = Alati.Dodaj<Animator>(gen);
		gj.ObSabiranje = Alati.Dodaj<ObicnoSabiranje>(gen);
		gj.ObOduzimanje = Alati.Dodaj<ObicnoOduzimanje>(gen);
		gj.ObMnozenje = Alati.Dodaj<ObicnoMnozenje>(gen);
		gj.ObDeljenje = Alati.Dodaj<ObicnoDeljenje>(gen);
		gj.KombinacijaSabOdu = Alati.Dodaj<ObicnoSabOdu>(gen);
		gj.NepSabiranje = Alati.Dodaj<NepoznatoSabiranje>(gen);
		gj.NepOduzimanje = Alati.Dodaj<NepoznatoOduzimanje>(gen);
		gj.NepMnozenje = Alati.Dodaj<NepoznatoMnozenje>(gen);
		gj.NepDeljenje = Alati.Dodaj<NepoznatoDeljenje>(gen);
		gj.InvSabiranje = Alati.Dodaj<InverznoSabiranje>(gen);
		gj.InvOduzimanje = Alati.Dodaj<InverznoOduzimanje>(gen);
		gj.InvMnozenje = Alati.Dodaj<InverznoMnozenje>(gen);
		gj.InvDeljenje = Alati.Dodaj<InverznoDeljenje>(gen);
		gj.UpoSabiranje = Alati.Dodaj<UporedjivanjeSabiranje>(gen);
		gj.UpoOduzimanje = Alati.Dodaj<UporedjivanjeOduzimanje>(gen);
		gj.UpoMnozenje = Alati.Dodaj<UporedjivanjeMnozenje>(gen);
		gj.UpoDeljenje = Alati.Dodaj<UporedjivanjeDeljenje>(gen);
		gj.DecSabiranje = Alati.Dodaj<DecimalniSabiranje>(gen);
		gj.DecOduzimanje = Alati.Dodaj<DecimalniOduzimanje>(gen);
		gj.Nep3Sabiranje = Alati.Dodaj<SabiranjeTriInverzno>(gen);
		gj.Jednacina = gj.jed2 = Alati.Tekst("Jednacina", gen, 0, -2.8f);
		Alati.Dodaj<TekstoviLayerGameplay>(gj.Jednacina.gameObject);
		string[] imena = { "DugmeLevo", "DugmeSredina", "DugmeDesno" };
		gj.DugmetaOdgovori = new GameObject[3];
		gj.Dugmici = new Collider[3];
		TextMesh[] rez = new TextMesh[3];
		for(int i = 0; i < 3; i++)
		{
			gj.DugmetaOdgovori[i] = Alati.Dugme(imena[i], gen, -3 + i * 3, -4);
			gj.Dugmici[i] = gj.DugmetaOdgovori[i].GetComponent<Collider>();
			rez[i] = Alati.Tekst("Rez" + (i + 1), gj.DugmetaOdgovori[i]);
		}
		gj.Rez1 = gj.rez11 = rez[0];
		gj.Rez2 = gj.rez22 = rez[1];
		gj.Rez3 = gj.rez33 = rez[2];
		gj.ZvezdiceHud = zvezdiceHud;
		gj.PauzaEkran = pauza;
		gj.LikAnim = decko.GetComponent<Animator>();
		gj.Lik2Anim = devojka.GetComponent<Animator>();

		// The enemy line: waves are taken from the holders and walk under this object
		GameObject nep = Alati.Objekat("EnemiesKontroler");
		EnemiesSkripta es = Alati.Dodaj<EnemiesSkripta>(nep);
		es.Decko = decko;
		es.Devojka = devojka;
		es.PozadinaMat = pozRend.material;
		es.KameraShake = tresi;
		es.Metak = metak;
		es.SpecialInfo = opis;
		es.TekstNivo = nivo;
		es.NivoBroj = nivo.gameObject;
		es.ContinueEkran = cont;
		es.FailedEkran = failed;
		es.GlavniNeprijatelji = glavni;
		es.HolderEnemies1 = holder1.transform;
		es.HolderEnemies2 = holder2.transform;
		es.HolderEnemies3 = holder3.transform;
		es.Progress = progres;
		es.PredReklameEkran = noNet;
		es.Counter = brojac;
		es.CounterText = brojacTekst;
		es.Bar = bar;
		gj.Neprijatelji = es;
		gen.SetActive(false);
		nep.SetActive(false);

		// The level's controller
		GamePlayKontroler gk = Alati.Dodaj<GamePlayKontroler>(Alati.Objekat("GameplayKontroler"));
		gk.GamePlayEkran = hud;
		gk.Matematika = gen;
		gk.Neprijatelji = nep;
		gk.PobedioEkran = cleared;
		gk.IzgubioEkran = failed;
		gk.Zatamni = zatamni;
		gk.ContinueEkran = cont;

		// The screens' forty texts and the level label, localized by XMLDrugaScena; the English
		// ones are separate meshes of the same name, and the shadow copies ("iza") have their own meshes, as
		// Arabic is reshaped into each; the English shadows are the English meshes
		XMLDrugaScena xd = Alati.Dodaj<XMLDrugaScena>(Alati.Objekat("XMLDrugaScena"));
		xd.NivoBroj = nivo;
		xd.ObicanFont = obicanFont;
		xd.ObicanMat = obicanMat;
		xd.ThaiFont = thaiFont;
		xd.ThaiMat = thaiMat;
		xd.Tekstovi = new TextMesh[40];
		xd.Tekstovi2 = new TextMesh[40];
		xd.EngleskiTekstovi = new GameObject[40];
		xd.OstaliTekstovi = new GameObject[0];
		Dictionary<string, GameObject> ekrani = new Dictionary<string, GameObject> {
			{ "Pauza", mojDialog }, { "Quit", quit }, { "Restart", restart }, { "Cleared", cleared },
			{ "Sezdeseti", sezdeseti }, { "Rate", rate }, { "Doyou", doyou }, { "Failed", failed },
			{ "Continue", cont }, { "Watch", watch }, { "Posle", posle }, { "NoNet", noNet },
			{ "NoOffers", noOffers }, { "Opis", opis } };
		for(int i = 0; i < 40; i++)
		{
			string[] delovi = Natpisi[i].Split('|');
			GameObject ekran = ekrani[delovi[0]];
			xd.Tekstovi[i] = Alati.Tekst(delovi[1], ekran, 0, 3.5f, delovi[2]);
			xd.Tekstovi2[i] = Alati.Tekst(delovi[1] + "iza", ekran, 0, 3.5f, delovi[2]);
			xd.EngleskiTekstovi[i] = Alati.Tekst(delovi[1], ekran, 0, 3.5f, delovi[2]).gameObject;
			xd.EngleskiTekstovi[i].SetActive(false);
		}
		xd.EngleskiTekstovi2 = xd.EngleskiTekstovi;

		pauza.SetActive(false);
	}

	// A hero with its animator and a body on the heroes' layer
	static GameObject Heroj(string ime)
	{
		GameObject go = Alati.Objekat(ime, null, -7, -1.5f);
		Alati.Dodaj<Animator>(go);
		GameObject telo = Alati.Objekat("Telo", go);
		Alati.Dodaj<Renderer>(telo);
		Alati.Dodaj<LayerHeroes>(telo);
		return go;
	}

	// One enemy parked inactive in its holder: body with the animator (child 0), hit effect, and for
	// dinosaurs the roar, walk and breath sounds
	static GameObject Neprijatelj(string ime, GameObject holder, bool dino, int zdravlje)
	{
		GameObject go = Alati.Objekat(ime, holder, 30, dino ? -1.5f : -1.8f);
		GameObject telo = Alati.Objekat("Telo", go);
		Alati.Dodaj<Animator>(telo);
		Alati.Dodaj<Renderer>(telo);
		Alati.Dodaj<LayerHeroes>(telo);
		GameObject efekat = Alati.Objekat("Efekat", go);
		efekat.SetActive(false);
		Neprijatelj n;
		if(dino)
		{
			NeprijateljDinosaurus d = Alati.Dodaj<NeprijateljDinosaurus>(go);
			d.Efekat = efekat;
			d.ZvukRikanje = Alati.Zvuk("Rikanje", go);
			d.ZvukHodanje = Alati.Zvuk("Hodanje", go);
			d.ZvukDisanje = Alati.Zvuk("Disanje", go);
			n = d;
		}
		else
		{
			NeprijateljPecinac p = Alati.Dodaj<NeprijateljPecinac>(go);
			p.Efekat = efekat;
			n = p;
		}
		n.Dino = dino;
		n.Health = zdravlje;
		go.SetActive(false);
		return go;
	}
}
