/*
 * Builds the menu scene in code: a camera, the music source, and the KontrolaSve object with its
 * background and eight screen roots. Each screen is then filled with buttons, texts and script
 * references. The settings and educators helpers return what Gradi still needs, the settings
 * script and the reset dialog, so that XMLParser can be wired afterwards. Screen indexes are
 * fixed, because the text tables refer to screens by index. Everything is built while active and
 * switched off at the end.
 */
using UnityEngine;

/// <summary>
/// Scene 1, menu: KontrolaSve with its eight screens, the texts that XMLParser fills, and the clouds.
/// </summary>
static class Scena1 {

	public static void Gradi()
	{
		Alati.Kamera();
		// The music source has no parent and sits at the world origin.
		Alati.Zvuk("PozadinskaPrvaScena", null);

		GameObject kontrola = Alati.Objekat("KontrolaSve");
		KontrolaSve ks = Alati.Dodaj<KontrolaSve>(kontrola);
		ks.Pozadina = Alati.Objekat("Pozadina");
		Alati.Dodaj<Renderer>(ks.Pozadina);
		Alati.Dodaj<LayerPozadina>(ks.Pozadina);
		// The order of imena is the screen index used everywhere below: 0 home, 1 settings, 2
		// educators, 3 heroes, 4 operations, 5 map, 6 quit, 7 shop.
		string[] imena = { "PocetniEkran", "SettingsEkran", "EducatorsEkran", "HeroesEkran", "MatematikaEkran", "MapaEkran", "QuitEkran", "ShopEkran" };
		ks.Ekrani = new GameObject[imena.Length];
		for(int i = 0; i < imena.Length; i++)
		{
			ks.Ekrani[i] = Alati.Objekat(imena[i]);
		}

		// Clouds that a level leaves over the menu: KontrolaSve sends them Ugasi, their Start must not run
		GameObject oblaci = Alati.Objekat("oblaci");
		Medjuscena medjuscena = Alati.Dodaj<Medjuscena>(oblaci);
		medjuscena.MojAnimator = Alati.Dodaj<Animator>(oblaci);
		medjuscena.enabled = false;

		// Podesavanja and Edukatori run first because the XMLParser wiring further down needs
		// their results, the settings script and the reset dialog.
		SettingsMeni settings = Podesavanja(ks.Ekrani[1], kontrola);
		GameObject dialog = Edukatori(ks.Ekrani[2], kontrola);
		PrviEkran(ks.Ekrani[0], kontrola);
		Heroji(ks.Ekrani[3], kontrola);
		Matematika(ks.Ekrani[4], kontrola);
		Mapa(ks.Ekrani[5], kontrola);
		Alati.Dodaj<QuitSkripta>(ks.Ekrani[6]).Kontroler = kontrola;
		Alati.Dugme("YesQuitDugme", ks.Ekrani[6], -2, -1);
		Alati.Dugme("NoQuitDugme", ks.Ekrani[6], 2, -1);
		Alati.Dodaj<iOSMeni>(ks.Ekrani[7]).KontrolaMenija = kontrola;
		Alati.Dugme("BuyiOSDugme", ks.Ekrani[7], 0, -2);
		Alati.Dugme("BackiOSDugme", ks.Ekrani[7], -7.5f, 4);

		// Texts: the 42 that XMLParser fills (screen of each; 8 is the reset dialog), English titles, language name
		XMLParser xml = Alati.Dodaj<XMLParser>(Alati.Objekat("XMLParser"));
		settings.JezikSkripta = xml;
		// Holds one screen index per text, 42 in all, matching the loop. The value 8 is not an
		// index into Ekrani, which has eight entries numbered 0 to 7, and stands for the reset
		// dialog. For example, text 23 goes to the dialog and text 19 to the shop.
		int[] ekranTeksta = { 0, 0, 0, 0, 0, 0, 4, 1, 1, 1, 1, 1, 1, 1, 4, 4, 4, 4, 2, 7, 3, 3, 3, 8, 8, 4, 6, 6, 1, 1, 7, 7, 7, 7, 3, 2, 2, 2, 2, 2, 5, 2 };
		xml.Tekstovi = new TextMesh[42];
		xml.Tekstovi2 = new TextMesh[42];
		for(int i = 0; i < 42; i++)
		{
			GameObject roditelj = ekranTeksta[i] == 8 ? dialog : ks.Ekrani[ekranTeksta[i]];
			xml.Tekstovi[i] = Alati.Tekst("Tekst" + i, roditelj);
			// Each text gets a twin named with "iza", on the same parent at the same point, stored
			// at the same index in Tekstovi2.
			xml.Tekstovi2[i] = Alati.Tekst("Tekst" + i + "iza", roditelj);
			// Texts on the shop screen, index 7, carry SkriptaTekstoviShop on both copies.
			if(ekranTeksta[i] == 7)
			{
				Alati.Dodaj<SkriptaTekstoviShop>(xml.Tekstovi[i].gameObject);
				Alati.Dodaj<SkriptaTekstoviShop>(xml.Tekstovi2[i].gameObject);
			}
		}
		string[] naslovi = { "Settings", "Educators", "Heroes", "Operations", "Quit the game?", "Shop", "English" };
		// ekranNaslova runs parallel to naslovi: title i goes to screen ekranNaslova[i], so
		// "English" lands on the settings screen beside "Settings". Every title and its twin sit
		// at (0, 4) on their screen.
		int[] ekranNaslova = { 1, 2, 3, 4, 6, 7, 1 };
		xml.EngleskiTekstovi = new GameObject[naslovi.Length];
		xml.EngleskiTekstovi2 = new GameObject[naslovi.Length];
		for(int i = 0; i < naslovi.Length; i++)
		{
			xml.EngleskiTekstovi[i] = Alati.Tekst("Engleski" + i, ks.Ekrani[ekranNaslova[i]], 0, 4, naslovi[i]).gameObject;
			xml.EngleskiTekstovi2[i] = Alati.Tekst("Engleski" + i + "iza", ks.Ekrani[ekranNaslova[i]], 0, 4, naslovi[i]).gameObject;
		}
		// The language name label from the settings screen is the only extra text given to
		// XMLParser, in both of its copies.
		xml.OstaliTekstovi = new GameObject[] { settings.ImeJezika.gameObject };
		xml.OstaliTekstovi2 = new GameObject[] { settings.ImeJezika2.gameObject };
		// XMLParser gets two font and material pairs, one for the usual scripts and one for Thai.
		xml.ObicanFont = new Font();
		xml.ThaiFont = new Font();
		xml.ObicanMat = new Material();
		xml.ThaiMat = new Material();

		// Deactivation comes last, after all children exist and are wired. The dialog is switched
		// off separately: it is a child of the educators screen, and its own inactive state stays
		// in place when that screen is shown again.
		dialog.SetActive(false);
		foreach(GameObject ekran in ks.Ekrani)
		{
			ekran.SetActive(false);
		}
	}

	// Home: navigation, shop and the promotion icon
	static void PrviEkran(GameObject ekran, GameObject kontrola)
	{
		SkriptaPrviEkran prvi = Alati.Dodaj<SkriptaPrviEkran>(ekran);
		prvi.KontrolaMenijaGame = kontrola;
		Alati.Dugme("PlayDugme", ekran, 0, 0);
		Alati.Dugme("SettingsDugme", ekran, -6, -3.5f);
		Alati.Dugme("EducatorsDugme", ekran, -4, -3.5f);
		Alati.Dugme("HeroesDugme", ekran, -2, -3.5f);
		Alati.Dugme("MoreGamesDugme", ekran, 4, -3.5f);
		// The shop button is the only home button kept in a field, as iOSDugme.
		prvi.iOSDugme = Alati.Dugme("ShopDugme", ekran, 6, -3.5f);
		prvi.SveIkonice = Alati.Objekat("SveIkonice", ekran, 7, 3);
		// Positions are local, so the promotion button sits at (7, 3) on the screen, where
		// SveIkonice was placed. The four Ikonica children sit at that same point.
		Alati.Dugme("PromocijaDugme", prvi.SveIkonice, 0, 0);
		prvi.Ikonice = new GameObject[4];
		for(int i = 0; i < 4; i++)
		{
			prvi.Ikonice[i] = Alati.Objekat("Ikonica" + i, prvi.SveIkonice);
		}
	}

	// Settings: music, sounds, difficulty, language (its Arabic flag shows the reshaped name)
	static SettingsMeni Podesavanja(GameObject ekran, GameObject kontrola)
	{
		SettingsMeni sm = Alati.Dodaj<SettingsMeni>(ekran);
		sm.KontrolaMenija = kontrola;
		Alati.Dugme("BackDugme", ekran, -7.5f, 4);
		// DisableIkonice holds the "Iskljuceno" children of the music and sounds buttons, in that
		// order, not the buttons themselves.
		sm.DisableIkonice = new GameObject[] {
			Alati.Objekat("Iskljuceno", Alati.Dugme("MusicDugme", ekran, -4, 2)),
			Alati.Objekat("Iskljuceno", Alati.Dugme("SoundsDugme", ekran, -2, 2)) };
		// In the same way, TezinaDugmici holds each difficulty button's "Izabrano" child: index 0
		// easy, 1 normal, 2 hard.
		sm.TezinaDugmici = new GameObject[] {
			Alati.Objekat("Izabrano", Alati.Dugme("1EasyDugme", ekran, -3, -1)),
			Alati.Objekat("Izabrano", Alati.Dugme("2NormalDugme", ekran, 0, -1)),
			Alati.Objekat("Izabrano", Alati.Dugme("3HardDugme", ekran, 3, -1)) };
		sm.RestoreDugme = Alati.Dugme("RestoreDugme", ekran, -2, -3.5f);
		Alati.Dugme("PrivacyDugme", ekran, 2, -3.5f);
		GameObject jezik = Alati.Dugme("LanguageDugme", ekran, 2, 2);
		// The 26 language icons are children of LanguageDugme, so all of them sit at its position,
		// (2, 2).
		sm.IkoniceJezici = new GameObject[26];
		for(int i = 0; i < 26; i++)
		{
			sm.IkoniceJezici[i] = Alati.Objekat("IkonicaJezika" + i, jezik);
		}
		// ImeJezika and ImeJezika2 are separate meshes at the same point, (4, 2).
		sm.ImeJezika = Alati.Tekst("ImeJezika", ekran, 4, 2);
		sm.ImeJezika2 = Alati.Tekst("ImeJezika2", ekran, 4, 2);
		// Icon 6 carries three Arabic labels: a TextMesh with Fix3dTextCS, and two GUIText
		// objects, one with FixGUITextCS and one with SetArabicTextExample. Each label gets its
		// string through its script's text field.
		GameObject arapski = sm.IkoniceJezici[6];
		Alati.Dodaj<Fix3dTextCS>(Alati.Tekst("ArapskiNatpis", arapski).gameObject).text = "العربية";
		GameObject gui = Alati.Objekat("ArapskiGUINatpis", arapski);
		Alati.Dodaj<GUIText>(gui);
		Alati.Dodaj<FixGUITextCS>(gui).text = "العربية";
		GameObject primer = Alati.Objekat("ArapskiPrimer", arapski);
		Alati.Dodaj<GUIText>(primer);
		Alati.Dodaj<SetArabicTextExample>(primer).text = "اللغة العربية";
		return sm;
	}

	// Educators: sixteen rows of right and wrong answers, reset with a dialog (returned, hidden by Gradi)
	static GameObject Edukatori(GameObject ekran, GameObject kontrola)
	{
		EducatorsMeni em = Alati.Dodaj<EducatorsMeni>(ekran);
		em.KontrolaMenija = kontrola;
		Alati.Dugme("BackDugme", ekran, -7.5f, 4);
		Alati.Dugme("ResetDugme", ekran, 7, -4);
		// The dialog sits at the screen's origin. Gradi hides it only after the texts have been
		// parented to it.
		em.Dialog = Alati.Objekat("Dialog", ekran);
		Alati.Dugme("YesResetDugme", em.Dialog, -2, -1);
		Alati.Dugme("NoResetDugme", em.Dialog, 2, -1);
		em.TacniTekstovi = new TextMesh[16];
		em.NetacniTekstovi = new TextMesh[16];
		for(int i = 0; i < 16; i++)
		{
			// Rows start at y 3.5 and drop by 0.45 each, so row 15 sits at -3.25. Right answers
			// are at x 2 and wrong ones at x 4.
			em.TacniTekstovi[i] = Alati.Tekst("Tacni" + i, ekran, 2, 3.5f - i * 0.45f);
			em.NetacniTekstovi[i] = Alati.Tekst("Netacni" + i, ekran, 4, 3.5f - i * 0.45f);
		}
		return em.Dialog;
	}

	// Heroes: the boy and the girl with their frames; Ostalo holds the raised description panel
	static void Heroji(GameObject ekran, GameObject kontrola)
	{
		HeroesEkranSkripta he = Alati.Dodaj<HeroesEkranSkripta>(ekran);
		he.KontrolaMenijaGame = kontrola;
		Alati.Dugme("BackDugme", ekran, -7.5f, 4);
		GameObject decko = Alati.Dugme("Decko", ekran, -3, 0);
		GameObject devojka = Alati.Dugme("Devojka", ekran, 3, 0);
		Alati.Dodaj<LayerHeroes>(decko);
		Alati.Dodaj<LayerHeroes>(devojka);
		he.OkvirDecko = Alati.Objekat("OkvirDecko", decko);
		he.OkvirDevojka = Alati.Objekat("OkvirDevojka", devojka);
		// Ostalo is built as a button, with a Collider, at (0, 3). The panel under it is offset by
		// (0, -3), which puts it back at the screen's origin.
		he.Ostalo = Alati.Dugme("Ostalo", ekran, 0, 3);
		GameObject opis = Alati.Objekat("OpisPanel", he.Ostalo, 0, -3);
		he.OpisAnimator = Alati.Dodaj<Animator>(opis);
		Alati.Dugme("ChooseDugme", opis, 0, -3);
		Alati.Dugme("BackDialogDugme", opis, 6, -3);
		// Each name and description has an "iza" twin at the same point. The first hero's pair
		// sits at x -4 and the second's at x 4.
		he.OpisLikaTekst = Alati.Tekst("OpisLikaTekst", opis, -4, -1);
		he.OpisLikaTekstiza = Alati.Tekst("OpisLikaTekstiza", opis, -4, -1);
		he.Ime1 = Alati.Tekst("Ime1", opis, -4, 1);
		he.Ime1iza = Alati.Tekst("Ime1iza", opis, -4, 1);
		he.OpisLikaTekst2 = Alati.Tekst("OpisLikaTekst2", opis, 4, -1);
		he.OpisLikaTekst2iza = Alati.Tekst("OpisLikaTekst2iza", opis, 4, -1);
		he.Ime2 = Alati.Tekst("Ime2", opis, 4, 1);
		he.Ime2iza = Alati.Tekst("Ime2iza", opis, 4, 1);
		// Deactivating Ostalo also hides the panel and its buttons.
		he.Ostalo.SetActive(false);
	}

	// Operations: a slider per operation (its knob at -0.65 off, 0.65 on), range buttons, the lock
	static void Matematika(GameObject ekran, GameObject kontrola)
	{
		MatematikaMeni mm = Alati.Dodaj<MatematikaMeni>(ekran);
		mm.KontrolaMenijaGame = kontrola;
		Alati.Dugme("BackDugme", ekran, -7.5f, 4.3f);
		Alati.Dugme("MatNextDugme", ekran, 7.5f, -4.3f);
		string[] operacije = { "Sabiranje", "Oduzimanje", "Mnozenje", "Deljenje" };
		string[] holderi = { "HolderSliderSab", "HolderSliderOdu", "HolderSliderMno", "HolderSliderDelj" };
		GameObject[] slajderi = new GameObject[4];
		GameObject[][] opsezi = new GameObject[4][];
		mm.Zatamni = new GameObject[4];
		for(int o = 0; o < 4; o++)
		{
			// Rows are 2 apart: addition at y 3, subtraction at 1, multiplication at -1, division
			// at -3.
			float y = 3 - o * 2;
			// The knob is a child of its holder button, so it starts at the off end relative to
			// the holder.
			slajderi[o] = Alati.Objekat("Slider" + operacije[o], Alati.Dugme(holderi[o], ekran, -6, y), -0.65f, 0);
			mm.Zatamni[o] = Alati.Objekat("Zatamni" + operacije[o], ekran, 0, y);
			// Addition and subtraction get five range buttons, multiplication and division three.
			// x = -3 + k * 1.5 places five buttons from -3 to 3 and three from -3 to 0.
			opsezi[o] = new GameObject[o < 2 ? 5 : 3];
			for(int k = 0; k < opsezi[o].Length; k++)
			{
				// The RadioB arrays store each range button's "Izabrano" child, not the button
				// itself.
				opsezi[o][k] = Alati.Objekat("Izabrano", Alati.Dugme(operacije[o] + "Opseg" + k, ekran, -3 + k * 1.5f, y));
			}
		}
		mm.SliderSabiranjePravi = slajderi[0];
		mm.SliderOduzimanje = slajderi[1];
		mm.SliderMnozenje = slajderi[2];
		mm.SliderDeljenje = slajderi[3];
		mm.SabiranjeRadioB = opsezi[0];
		mm.OduzimanjeRadioB = opsezi[1];
		mm.MnozenjeRadioB = opsezi[2];
		mm.DeljenjeRadioB = opsezi[3];
		mm.AkoZakljucano = Alati.Objekat("AkoZakljucano", ekran);
		// The lock button sits at (6, -2) inside AkoZakljucano, which lies at the screen's origin.
		Alati.Dugme("Zakljucano", mm.AkoZakljucano, 6, -2);
	}

	// Level map: 60 tiles in two rows across the 61.43 wide map, the clouds that load a level
	static void Mapa(GameObject ekran, GameObject kontrola)
	{
		MapaSve ms = Alati.Dodaj<MapaSve>(ekran);
		ms.KontrolaMenija = kontrola;
		Alati.Dugme("BackDugme", ekran, -7.5f, 4);
		ms.MapaCela = Alati.Objekat("MapaCela", ekran);
		// The map picture sits at x 30 under MapaCela, on the "Pozadina" sorting layer with order
		// 0.
		GameObject pozadina = Alati.Objekat("MapaPozadina", ms.MapaCela, 30, 0);
		Alati.Dodaj<Renderer>(pozadina);
		Queue red = Alati.Dodaj<Queue>(pozadina);
		red.layerName = "Pozadina";
		red.SortingNumber = 0;
		ms.SviLeveli = Alati.Objekat("SviLeveli", ms.MapaCela);
		// LevelHolder is SviLeveli itself, reached through its transform.
		ms.LevelHolder = ms.SviLeveli.transform;
		for(int i = 0; i < 60; i++)
		{
			// Tiles are named Level1 to Level60. x = 2 + i * 0.95 runs from 2 for Level1 to 58.05
			// for Level60; even indexes sit at y -1 and odd ones at 1.
			GameObject nivo = Alati.Dugme("Level" + (i + 1), ms.SviLeveli, 2 + i * 0.95f, i % 2 == 0 ? -1 : 1);
			PodesiLevel pl = Alati.Dodaj<PodesiLevel>(nivo);
			// Each tile gets three Slicica, four Postolje and three Zvezda children, all inactive,
			// plus an inactive Efekat with a Renderer and EfekatSkripta.
			pl.Slicice = Deca(nivo, "Slicica", 3);
			pl.Postolja = Deca(nivo, "Postolje", 4);
			pl.Zvezde = Deca(nivo, "Zvezda", 3);
			pl.Efekat = Alati.Objekat("Efekat", nivo);
			Alati.Dodaj<Renderer>(pl.Efekat);
			Alati.Dodaj<EfekatSkripta>(pl.Efekat);
			pl.Efekat.SetActive(false);
		}
		// OblaciMapa is a root object, not a child of the map screen, and it starts inactive.
		ms.Oblaci = Alati.Objekat("OblaciMapa");
		Alati.Dodaj<UcitajSta>(ms.Oblaci);
		Alati.Dodaj<Renderer>(ms.Oblaci);
		Alati.Dodaj<SetRenderQueue>(ms.Oblaci);
		ms.Oblaci.SetActive(false);
	}

	/// <summary>
	/// Creates broj children named ime0, ime1 and so on at roditelj's origin. Each child is
	/// switched off, and the children are returned in index order.
	/// </summary>
	static GameObject[] Deca(GameObject roditelj, string ime, int broj)
	{
		GameObject[] niz = new GameObject[broj];
		for(int i = 0; i < broj; i++)
		{
			niz[i] = Alati.Objekat(ime + i, roditelj);
			niz[i].SetActive(false);
		}
		return niz;
	}
}
