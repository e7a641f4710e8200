/*
 * Tests the menu scene as a user would walk through it: loading, first-launch defaults and a
 * relaunch, start-screen buttons, promotion, exit, settings, languages, restore, educators,
 * heroes, operations, the map and the shop. Each test starts from Pomoc.DoMenija or
 * Pomoc.NovaIgra, sends tap, drag, key and wait commands through Pomoc.Izvrsi, and reads the
 * printed lines, PlayerPrefs and the active objects. Ekran gives the index of the active entry in
 * KontrolaSve.Ekrani. The tests show index 0 as the start screen, 1 settings, 2 educators, 3
 * heroes, 4 operations, 5 the map and 7 the shop. Cvor reads the expected localized text from the
 * same XML files the game loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ArabicSupport;
using UnityEngine;
using Xunit;

public class MeniTestovi {

	static GameObject Dete(string roditelj, string ime)
	{
		// Looks only at direct children of the named object; First throws when none has the name.
		return Pomoc.Objekat(roditelj).transform.Cast<Transform>().First(t => t.name == ime).gameObject;
	}

	static T Skripta<T>(string ime) where T : Component
	{
		return Pomoc.Objekat(ime).GetComponent<T>();
	}

	static int Ekran()
	{
		// Gives -1 when no screen is active.
		return Array.FindIndex(Skripta<KontrolaSve>("KontrolaSve").Ekrani, e => e.activeSelf);
	}

	static string Cvor(string fajl, int i)
	{
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(Resources.Load("Lokalizacija/" + fajl).ToString());
		// Returns the text of the i-th child of the XML root, so the numbers used in the tests are
		// node positions in these files.
		return xml.FirstChild.ChildNodes[i].InnerText;
	}

	// A later launch of the program: the saved keys stay, the statics the first launch changed start anew.
	static string PonovoPokreni()
	{
		// Saving before the reset is what lets the changed keys survive; the two KontrolaSve
		// statics are set as they would be at a fresh start, but not as on the very first launch.
		PlayerPrefs.Save();
		Motor.Resetuj();
		KontrolaSve.prviput = true;
		KontrolaSve.PrviIkada = false;
		Program.Pokreni();
		return Pomoc.Izvrsi("wait 6", "tap ContinueDugme");
	}

	[Fact]
	public void UcitavanjePuniTrakuPaNastavakZoveReklameIOtvaraMeni()
	{
		Pomoc.NovaIgra();
		// The Continue button must not appear within 5 seconds but must appear within 6.
		Assert.DoesNotContain("ContinueDugme", Pomoc.Izvrsi("wait 5"));
		Assert.Contains("buttons: ContinueDugme", Pomoc.Izvrsi("wait 1"));
		// The helicopter ends the loading bar at x 4.69, checked to 3 decimals.
		Assert.Equal(4.69f, Pomoc.Objekat("Helikopter").transform.localPosition.x, 3);
		string ispis = Pomoc.Izvrsi("tap ContinueDugme");
		Assert.Contains("host: Reklame(blaaa)", ispis);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, Ekran());
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void PrvoPokretanjeUpisujePodrazumevanoAKasnijeIhCuva()
	{
		Pomoc.DoMenija();
		// First-launch defaults: difficulty 2, every difficulty unlocked to level 1, English,
		// addition on, music and sounds on, player 1, statistics keys 0 to 15 and session 1.
		Assert.Equal(2, PlayerPrefs.GetInt("Tezina"));
		Assert.True(new[] { 1, 2, 3 }.All(t => PlayerPrefs.GetInt("OtkljucanoDo" + t) == 1));
		Assert.Equal("Engleski", PlayerPrefs.GetString("jezik"));
		Assert.Equal("a", PlayerPrefs.GetString("Sabiranje"));
		Assert.Equal("a", PlayerPrefs.GetString("Muzika"));
		Assert.Equal("a", PlayerPrefs.GetString("Zvuci"));
		Assert.Equal(1, PlayerPrefs.GetInt("Igrac"));
		Assert.True(Enumerable.Range(0, 16).All(i => PlayerPrefs.HasKey("Tacni" + i) && PlayerPrefs.HasKey("Netacni" + i)));
		Assert.Equal(1, PlayerPrefs.GetInt("Sesija"));
		PlayerPrefs.SetInt("Tezina", 3);
		PlayerPrefs.SetInt("Tacni4", 9);
		PlayerPrefs.SetString("Muzika", "b");
		// The relaunch must keep the three changed values, count session 2 and go straight to
		// screen 0 without the first-launch start-screen message.
		string ispis = PonovoPokreni();
		Assert.Contains("log: PrviPut", ispis);
		Assert.DoesNotContain("Ekran:1PocetniEkran", ispis);
		Assert.Equal(0, Ekran());
		Assert.Equal(2, PlayerPrefs.GetInt("Sesija"));
		Assert.Equal(3, PlayerPrefs.GetInt("Tezina"));
		Assert.Equal(9, PlayerPrefs.GetInt("Tacni4"));
		Assert.False(SettingsMeni.Muzika);
		// The saved "b" for music must mute the menu music after the relaunch.
		Assert.Equal(0f, Skripta<AudioSource>("PozadinskaPrvaScena").volume);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Theory]
	[InlineData("PlayDugme", 4)]
	[InlineData("SettingsDugme", 1)]
	[InlineData("EducatorsDugme", 2)]
	[InlineData("HeroesDugme", 3)]
	[InlineData("ShopDugme", 7)]
	public void DugmePocetnogEkranaOtvaraSvojEkran(string dugme, int ekran)
	{
		Pomoc.DoMenija();
		Pomoc.Izvrsi("tap " + dugme);
		Assert.Equal(ekran, Ekran());
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void PromocijaOtvaraSveNeotvoreneIgrePaSeSkriva()
	{
		Pomoc.DoMenija();
		Assert.Contains("host: MoreGames(blaaa)", Pomoc.Izvrsi("tap MoreGamesDugme"));
		GameObject[] ikonice = Skripta<SkriptaPrviEkran>("PocetniEkran").Ikonice;
		List<int> otvorene = new List<int>();
		for(int i = 0; i < 4; i++)
		{
			int prikazana = Array.FindIndex(ikonice, g => g.activeSelf);
			Assert.DoesNotContain(prikazana, otvorene);
			// Each promotion tap opens the game whose icon is shown and records an Igrica key for
			// it, and the next icon must be one not opened yet.
			Assert.Contains("host: OtvoriIgricu(" + prikazana + ")", Pomoc.Izvrsi("tap PromocijaDugme", "wait 1"));
			Assert.True(PlayerPrefs.HasKey("Igrica" + prikazana));
			otvorene.Add(prikazana);
		}
		// After all four games are opened, the icon holder is hidden.
		Assert.False(Pomoc.Objekat("SveIkonice").activeSelf);
		Pomoc.Izvrsi("key Escape");
		// Escape on the start screen opens screen 6, the quit prompt of the exit test below.
		Assert.Equal(6, Ekran());
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void IzlazakNeIliEscapeVracaAJesZavrsava()
	{
		Pomoc.DoMenija();
		Pomoc.Izvrsi("key Escape", "tap NoQuitDugme");
		Assert.Equal(0, Ekran());
		// A second Escape closes the quit prompt and returns to screen 0.
		Pomoc.Izvrsi("key Escape", "key Escape");
		Assert.Equal(0, Ekran());
		Pomoc.Izvrsi("key Escape");
		// Opening the prompt must not end the program; only YesQuitDugme sets Motor.Kraj.
		Assert.False(Motor.Kraj);
		Pomoc.Izvrsi("tap YesQuitDugme");
		Assert.True(Motor.Kraj);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void MuzikaIZvuciSePrebacujuICuvajuNaIzlazu()
	{
		Pomoc.DoMenija();
		Pomoc.Izvrsi("tap SettingsDugme", "tap MusicDugme");
		Assert.Equal(0f, Skripta<AudioSource>("PozadinskaPrvaScena").volume);
		Assert.True(Dete("MusicDugme", "Iskljuceno").activeSelf);
		Pomoc.Izvrsi("tap SoundsDugme");
		Assert.True(Dete("SoundsDugme", "Iskljuceno").activeSelf);
		// With sounds off, the privacy tap plays nothing.
		Assert.DoesNotContain("zvuk:", Pomoc.Izvrsi("tap PrivacyDugme"));
		Pomoc.Izvrsi("tap BackDugme");
		Assert.Equal(0, Ekran());
		// Both switches are saved as "b" when Back leaves the settings.
		Assert.Equal("b", PlayerPrefs.GetString("Muzika"));
		Assert.Equal("b", PlayerPrefs.GetString("Zvuci"));
		Pomoc.Izvrsi("tap SettingsDugme", "tap MusicDugme", "tap SoundsDugme");
		Assert.Equal(0.7f, Skripta<AudioSource>("PozadinskaPrvaScena").volume);
		Assert.False(Dete("SoundsDugme", "Iskljuceno").activeSelf);
		Assert.Contains("zvuk: Zvuk1", Pomoc.Izvrsi("tap PrivacyDugme"));
		Pomoc.Izvrsi("key Escape");
		Assert.Equal(0, Ekran());
		// Escape saves the switches as Back does; music is back to "a".
		Assert.Equal("a", PlayerPrefs.GetString("Muzika"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Theory]
	[InlineData("1EasyDugme", 1)]
	[InlineData("2NormalDugme", 2)]
	[InlineData("3HardDugme", 3)]
	public void TezinaSeCuvaIOznacava(string dugme, int tezina)
	{
		Pomoc.DoMenija();
		// A different difficulty is tapped first so that the chosen tap changes the setting. Hard
		// is used when the target is 2, the default.
		Pomoc.Izvrsi("tap SettingsDugme", "tap " + (tezina == 2 ? "3HardDugme" : "2NormalDugme"), "tap " + dugme);
		Assert.Equal(tezina, PlayerPrefs.GetInt("Tezina"));
		GameObject[] oznake = Skripta<SettingsMeni>("SettingsEkran").TezinaDugmici;
		Assert.Equal(tezina - 1, Array.FindIndex(oznake, o => o.activeSelf));
		Assert.Equal(1, oznake.Count(o => o.activeSelf));
	}

	[Fact]
	public void JezikProlaziKrozSvih26SaImenomTekstovimaIGlasom()
	{
		// Both arrays follow the order LanguageDugme steps through. glasovi holds each language's
		// voice id, and languages without their own voice use 0, the English one.
		string[] kljucevi = { "Engleski", "Francuski", "Spanski", "Ruski", "Nemacki", "Portugalski", "Arapski", "Holandski", "Srpski", "Hrvatski", "Malezijski", "Turski", "Italijanski", "Indonezanski", "Vijetnamski", "Grcki", "Danski", "Bugarski", "Ceski", "Finski", "Korejski", "Norveski", "Rumunski", "Svedski", "Poljski", "Tajlandski" };
		int[] glasovi = { 0, 3, 2, 6, 1, 5, 9, 0, 0, 0, 0, 7, 4, 11, 0, 10, 8, 0, 0, 0, 0, 0, 0, 0, 12, 13 };
		Pomoc.DoMenija();
		Pomoc.Izvrsi("tap SettingsDugme");
		SettingsMeni sm = Skripta<SettingsMeni>("SettingsEkran");
		XMLParser xml = Skripta<XMLParser>("XMLParser");
		for(int i = 1; i <= 26; i++)
		{
			Pomoc.Izvrsi("tap LanguageDugme");
			// The 26th tap wraps back to English at index 0.
			int j = i % 26;
			Assert.Equal(kljucevi[j], PlayerPrefs.GetString("jezik"));
			Assert.Equal(glasovi[j], PlayerPrefs.GetInt("IDJezik"));
			Assert.Equal(glasovi[j], SkriptaZvuci1.JezikID);
			Assert.True(sm.IkoniceJezici[j].activeSelf);
			// Text 29 shows interface node 52 for every language but English. For English it is
			// hidden and the English texts are shown instead.
			TextMesh muzika = xml.Tekstovi[29];
			Assert.Equal(j != 0, muzika.gameObject.activeSelf);
			if(j == 0)
			{
				Assert.True(xml.EngleskiTekstovi[0].activeSelf);
				continue;
			}
			string tekst = Cvor("Interfejs/" + kljucevi[j] + "Interfejs", 52);
			// Only Arabic, index 6, is shaped through ArabicFixer.
			Assert.Equal(j == 6 ? ArabicFixer.Fix(tekst) : tekst, muzika.text);
			// Only Thai, the last index, switches to the Thai font.
			Assert.Same(j == 25 ? xml.ThaiFont : xml.ObicanFont, muzika.font);
			// Text scale shrinks for four languages: Russian 0.85, German 0.9, Vietnamese 0.7 and
			// Greek 0.75; all others keep 1.
			float velicina = j == 3 ? 0.85f : j == 4 ? 0.9f : j == 14 ? 0.7f : j == 15 ? 0.75f : 1f;
			Assert.Equal(velicina, muzika.transform.localScale.x, 3);
		}
		Assert.Equal("English", sm.ImeJezika.text);
		// Six more taps from English reach Arabic, whose name must be shaped and so differ from
		// the raw text.
		Pomoc.Izvrsi("tap LanguageDugme", "tap LanguageDugme", "tap LanguageDugme", "tap LanguageDugme", "tap LanguageDugme", "tap LanguageDugme");
		Assert.Equal(ArabicFixer.Fix("العربية"), sm.ImeJezika.text);
		Assert.NotEqual("العربية", sm.ImeJezika.text);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void VracenaKupovinaSkrivaRestore()
	{
		Pomoc.DoMenija();
		Pomoc.Izvrsi("tap SettingsDugme");
		Assert.Contains("url: https://", Pomoc.Izvrsi("tap PrivacyDugme"));
		// The restore tap asks the host but buys nothing; the button stays until the restore
		// callback arrives.
		string ispis = Pomoc.Izvrsi("tap RestoreDugme");
		Assert.Contains("host: VratiKupovinu(blaaa)", ispis);
		Assert.Contains("RestoreDugme", ispis);
		Assert.False(PlayerPrefs.HasKey("kupljeno"));
		// The restore callback saves "jupi", and after leaving and reopening the settings the
		// restore button is gone.
		Skripta<SettingsMeni>("SettingsEkran").PurchaseRestored("");
		Assert.Equal("jupi", PlayerPrefs.GetString("kupljeno"));
		Assert.DoesNotContain("RestoreDugme", Pomoc.Izvrsi("tap BackDugme", "tap SettingsDugme"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void EdukatoriPrikazujuIBrisuTabelu()
	{
		Pomoc.DoMenija();
		PlayerPrefs.SetInt("Tacni3", 7);
		PlayerPrefs.SetInt("Netacni15", 4);
		// Lines print as screen/key: value, and a key never set shows 0.
		Assert.Contains("EducatorsEkran/Tacni3: 7\nEducatorsEkran/Netacni3: 0", Pomoc.Izvrsi("tap EducatorsDugme"));
		// Declining the reset keeps the stored values.
		Assert.Contains("EducatorsEkran/Netacni15: 4", Pomoc.Izvrsi("tap ResetDugme", "tap NoResetDugme"));
		// Escape closes the reset dialog without clearing anything and stays on screen 2.
		Pomoc.Izvrsi("tap ResetDugme", "key Escape");
		Assert.False(Pomoc.Objekat("Dialog").activeSelf);
		Assert.Equal(2, Ekran());
		Assert.Equal(7, PlayerPrefs.GetInt("Tacni3"));
		// Confirming clears every statistics key and closes the dialog.
		string ispis = Pomoc.Izvrsi("tap ResetDugme", "tap YesResetDugme");
		Assert.Contains("EducatorsEkran/Tacni3: 0", ispis);
		Assert.Contains("EducatorsEkran/Netacni15: 0", ispis);
		Assert.False(Pomoc.Objekat("Dialog").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Netacni15"));
		Pomoc.Izvrsi("key Escape");
		Assert.Equal(0, Ekran());
		Pomoc.Izvrsi("tap EducatorsDugme", "tap BackDugme");
		Assert.Equal(0, Ekran());
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void HerojSeDizeNaJezikuBiraISpusta()
	{
		Pomoc.DoMenija();
		Pomoc.Izvrsi("tap SettingsDugme", "tap LanguageDugme", "tap BackDugme", "tap HeroesDugme");
		// With French chosen, tapping the girl shows name node 15 and description node 1, and
		// tapping the boy shows node 14.
		Assert.Contains("OpisPanel/Ime1: " + Cvor("OpisLikova/FrancuskiInfo", 15), Pomoc.Izvrsi("tap Devojka"));
		Assert.Equal(Cvor("OpisLikova/FrancuskiInfo", 1), Skripta<TextMesh>("OpisLikaTekst").text);
		// Choosing saves player 2, moves the frame to the girl and closes the panel.
		Pomoc.Izvrsi("tap ChooseDugme");
		Assert.Equal(2, PlayerPrefs.GetInt("Igrac"));
		Assert.True(Pomoc.Objekat("OkvirDevojka").activeSelf);
		Assert.False(Pomoc.Objekat("OkvirDecko").activeSelf);
		Assert.False(Pomoc.Objekat("Ostalo").activeSelf);
		Assert.Contains("OpisPanel/Ime1: " + Cvor("OpisLikova/FrancuskiInfo", 14), Pomoc.Izvrsi("tap Decko"));
		// The panel closes through its Back button, a tap on Ostalo or Escape, and only Choose
		// changes the saved player.
		Pomoc.Izvrsi("tap BackDialogDugme");
		Assert.False(Pomoc.Objekat("Ostalo").activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("Igrac"));
		Pomoc.Izvrsi("tap Decko", "tap Ostalo");
		Assert.False(Pomoc.Objekat("Ostalo").activeSelf);
		Pomoc.Izvrsi("tap Decko", "key Escape");
		Assert.False(Pomoc.Objekat("Ostalo").activeSelf);
		Assert.Equal(3, Ekran());
		Pomoc.Izvrsi("tap BackDugme");
		Assert.Equal(0, Ekran());
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void OperacijeSePrebacujuPovlaceIPamte()
	{
		Pomoc.DoMenija();
		// A tap toggles one operation: on sits at x 0.65 and off at -0.65 with its dark cover
		// shown. Here subtraction goes on and addition goes off.
		Pomoc.Izvrsi("tap PlayDugme", "tap HolderSliderOdu", "tap HolderSliderSab");
		Assert.Equal(-0.65f, Pomoc.Objekat("SliderSabiranje").transform.localPosition.x);
		Assert.True(Pomoc.Objekat("ZatamniSabiranje").activeSelf);
		Assert.Equal(0.65f, Pomoc.Objekat("SliderOduzimanje").transform.localPosition.x);
		// A drag of +1.5 turns an operation on and -1.5 turns it off, so division is now the only
		// one on.
		Pomoc.Izvrsi("drag HolderSliderDelj 1.5", "drag HolderSliderOdu -1.5");
		Assert.Equal(-0.65f, Pomoc.Objekat("SliderOduzimanje").transform.localPosition.x);
		Assert.Equal(0.65f, Pomoc.Objekat("SliderDeljenje").transform.localPosition.x);
		Pomoc.Izvrsi("tap SabiranjeOpseg3", "tap OduzimanjeOpseg4", "tap MnozenjeOpseg2", "tap DeljenjeOpseg1");
		Assert.True(Dete("SabiranjeOpseg3", "Izabrano").activeSelf);
		Assert.False(Dete("SabiranjeOpseg0", "Izabrano").activeSelf);
		Pomoc.Izvrsi("tap BackDugme");
		Assert.Equal(0, Ekran());
		Assert.Equal("a", PlayerPrefs.GetString("Deljenje"));
		// Operations left off have their keys deleted rather than set to another value.
		Assert.DoesNotContain(new[] { "Sabiranje", "Oduzimanje", "Mnozenje" }, PlayerPrefs.HasKey);
		// Each operation's chosen range is saved under its name with Opcija added.
		Assert.Equal(new[] { 3, 4, 2, 1 }, new[] { "Sabiranje", "Oduzimanje", "Mnozenje", "Deljenje" }.Select(o => PlayerPrefs.GetInt(o + "Opcija")));
		Pomoc.Izvrsi("tap PlayDugme", "tap MatNextDugme");
		Assert.Equal(5, Ekran());
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void PoslednjaUkljucenaOperacijaSeNeIskljucuje()
	{
		Pomoc.DoMenija();
		// Addition is the only operation left on, so neither the tap nor the drag may turn it off.
		Pomoc.Izvrsi("tap PlayDugme", "tap HolderSliderSab", "drag HolderSliderSab -1.5", "key Escape");
		Assert.Equal(0.65f, Pomoc.Objekat("SliderSabiranje").transform.localPosition.x);
		Assert.Equal("a", PlayerPrefs.GetString("Sabiranje"));
		Assert.Equal(0, Ekran());
	}

	[Fact]
	public void ZakljucanoOtvaraProdavnicuKojaSeVracaNaOperacije()
	{
		Pomoc.DoMenija();
		// Tapping Zakljucano with addition off opens the shop; BackiOSDugme returns to operations
		// with addition still off.
		Pomoc.Izvrsi("tap PlayDugme", "tap HolderSliderOdu", "tap HolderSliderSab", "tap Zakljucano");
		Assert.Equal(7, Ekran());
		Pomoc.Izvrsi("tap BackiOSDugme");
		Assert.Equal(4, Ekran());
		Assert.Equal(-0.65f, Pomoc.Objekat("SliderSabiranje").transform.localPosition.x);
		Assert.False(PlayerPrefs.HasKey("Sabiranje"));
		Pomoc.Izvrsi("tap Zakljucano", "key Escape");
		Assert.Equal(4, Ekran());
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void IzlazIzNivoaPrekoPauzeVodiNaMapu()
	{
		Pomoc.DoMenija();
		Pomoc.Izvrsi("tap PlayDugme", "tap Zakljucano", "tap BackiOSDugme", "tap MatNextDugme", "tap Level1", "wait 3");
		Pomoc.Izvrsi("tap PauzaDugme", "tap MenuDugme", "tap YesQuitDugme", "wait 3");
		// Quitting a level through the pause menu returns to screen 5, the map.
		Assert.Equal(5, Ekran());
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void MapaPokazujeStanjeVrstuIZvezdiceZaTezinu()
	{
		Pomoc.DoMenija();
		PlayerPrefs.SetInt("Tezina", 3);
		PlayerPrefs.SetInt("OtkljucanoDo3", 12);
		PlayerPrefs.SetInt("ZvezdiceT3N5", 2);
		PlayerPrefs.SetInt("ZvezdiceT2N7", 3);
		Pomoc.Izvrsi("tap PlayDugme", "tap MatNextDugme");
		(int nivo, int postolje, int slicica, int zvezde)[] ocekivano = { (5, 2, 2, 2), (7, 2, 1, 0), (12, 3, 0, 0), (13, 0, 1, 0), (15, 1, 2, 0), (16, 0, 0, 0) };
		foreach(var o in ocekivano)
		{
			PodesiLevel pl = Skripta<PodesiLevel>("Level" + o.nivo);
			Assert.Equal(new[] { o.postolje }, Enumerable.Range(0, 4).Where(i => pl.Postolja[i].activeSelf));
			Assert.Equal(new[] { o.slicica }, Enumerable.Range(0, 3).Where(i => pl.Slicice[i].activeSelf));
			Assert.Equal(o.zvezde, pl.Zvezde.Count(z => z.activeSelf));
			// Only pedestal 3 turns on the effect.
			Assert.Equal(o.postolje == 3, pl.Efekat.activeSelf);
		}
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void MapaSeVuceSaInercijomUnutarGranica()
	{
		Pomoc.DoMenija();
		Pomoc.Izvrsi("tap PlayDugme", "tap MatNextDugme");
		Transform mapa = Pomoc.Objekat("MapaCela").transform;
		float desno = mapa.position.x;
		// The drag moves the map more than 5 units left and must not open a level.
		Pomoc.Izvrsi("drag Level10 -6");
		Assert.True(mapa.position.x < desno - 5f);
		Assert.Equal(5, Ekran());
		Pomoc.Izvrsi("drag Level12 40");
		// Dragging far right stops exactly at the starting x, the right bound.
		Assert.Equal(desno, mapa.position.x);
		for(int i = 0; i < 3; i++)
		{
			Pomoc.Izvrsi("drag BackDugme -60");
		}
		// Three drags of -60 would move the map by 180, but it stops at -desno - 61.43.
		Assert.Equal(-desno - 61.43f, mapa.position.x, 3);
		// Drags never pick a level, so TrenutniNivo is never written.
		Assert.False(PlayerPrefs.HasKey("TrenutniNivo"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void ZakljucanNivoSamoZvuciAOtkljucanVodiKrozOblakeUNivo()
	{
		Pomoc.DoMenija();
		Pomoc.Izvrsi("tap PlayDugme", "tap MatNextDugme");
		// A locked level only plays Zvuk14; no level is saved, no clouds appear and the map stays.
		string ispis = Pomoc.Izvrsi("tap Level2");
		Assert.Contains("zvuk: Zvuk14", ispis);
		Assert.False(PlayerPrefs.HasKey("TrenutniNivo"));
		Assert.False(Pomoc.Objekat("OblaciMapa").activeSelf);
		Assert.Equal(5, Ekran());
		// An unlocked level saves itself as TrenutniNivo and reaches scene 3 within 2 seconds.
		Pomoc.Izvrsi("tap Level1", "wait 2");
		Assert.Equal(1, PlayerPrefs.GetInt("TrenutniNivo"));
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void MapaNazadIliEscapeOtvaraOperacije()
	{
		Pomoc.DoMenija();
		Pomoc.Izvrsi("tap PlayDugme", "tap MatNextDugme", "tap BackDugme");
		Assert.Equal(4, Ekran());
		Pomoc.Izvrsi("tap MatNextDugme", "key Escape");
		Assert.Equal(4, Ekran());
	}

	[Fact]
	public void PovratakIzNivoaSklanjaOblakeBezGreske()
	{
		Pomoc.DoNivoa(1);
		Pomoc.Izvrsi("tap PauzaDugme", "tap MenuDugme", "tap YesQuitDugme", "wait 2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(5, Ekran());
		// Back on the map, no object named oblaci may remain.
		Assert.Null(GameObject.Find("oblaci"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void ProdavnicaSeVracaINistaNeKupujeDokKupovinaNeStigne()
	{
		Pomoc.DoMenija();
		// Buying only calls the host and stays on the shop; nothing is stored until the purchase
		// callback arrives.
		Assert.Contains("host: Kupi(blaaa)", Pomoc.Izvrsi("tap ShopDugme", "tap BuyiOSDugme"));
		Assert.Equal(7, Ekran());
		Assert.False(PlayerPrefs.HasKey("kupljeno"));
		Pomoc.Izvrsi("tap BackiOSDugme");
		Assert.Equal(0, Ekran());
		Pomoc.Izvrsi("tap ShopDugme", "key Escape");
		Assert.Equal(0, Ekran());
		Pomoc.Izvrsi("tap ShopDugme");
		// The purchase callback saves "jupi", returns to screen 0 and hides both the shop button
		// and the lock on operations.
		Skripta<iOSMeni>("ShopEkran").KupljenoJeJupi("");
		Assert.Equal("jupi", PlayerPrefs.GetString("kupljeno"));
		Assert.Equal(0, Ekran());
		Assert.False(Pomoc.Objekat("ShopDugme").activeSelf);
		Pomoc.Izvrsi("tap PlayDugme");
		Assert.False(Pomoc.Objekat("AkoZakljucano").activeSelf);
		Assert.Equal(0, Motor.BrojGresaka);
	}
}
