/*
 * Drives the game by text commands from a fresh launch into a level, then checks the printed lines
 * ("zvuk: …", "host: …", "Screen/Object: text"), the scene objects and the saved PlayerPrefs. The
 * helpers enter a level with a chosen difficulty, hero and language, find the equation generator
 * and the enemy controller, and answer by tapping the button with the right answer or another one.
 * Expected screen texts are read from the localization XML by child index, and most tests end by
 * requiring that the engine counted no errors.
 */
using System.Linq;
using System.Xml;
using ArabicSupport;
using UnityEngine;
using Xunit;

public class NivoTestovi {

	/// <summary>
	/// Goes from a fresh launch to the menu, sets language and preferences, then taps through the
	/// map into level nivo of that difficulty with hero igrac, and gives back what the taps
	/// printed.
	/// </summary>
	static string UNivo(int nivo, int tezina, int igrac = 1, string jezik = "Engleski")
	{
		Pomoc.DoMenija();
		XMLParser.jezik = jezik;
		PlayerPrefs.SetInt("Tezina", tezina);
		// Opens all 60 levels of this difficulty, as Pomoc.DoNivoa does only for difficulty 2, so
		// any level number can be tapped.
		PlayerPrefs.SetInt("OtkljucanoDo" + tezina, 60);
		PlayerPrefs.SetInt("Igrac", igrac);
		return Pomoc.Izvrsi("tap PlayDugme", "tap MatNextDugme", "tap Level" + nivo, "wait 3");
	}

	static GeneratorJednacine Generator()
	{
		return Pomoc.Nadji("GeneratorJednacine").GetComponent<GeneratorJednacine>();
	}

	static Transform Neprijatelji()
	{
		return Pomoc.Nadji("EnemiesKontroler").transform;
	}

	static Transform Prvi()
	{
		// The leftmost child of the controller, which the tests expect the next right answer to
		// hit.
		return Neprijatelji().Cast<Transform>().OrderBy(t => t.position.x).First();
	}

	static string Odgovori(bool tacno)
	{
		int p = Pomoc.TacanPozicija();
		// (p + 1) % 3 always picks another of the three buttons for a wrong answer: with the right
		// one at 2 it taps index 0, DugmeLevo; the 1.2 s wait lets the result show before the next
		// check.
		return Pomoc.Izvrsi("tap " + Pomoc.Dugmad[tacno ? p : (p + 1) % 3], "wait 1.2");
	}

	static string Pobedi(int odgovora)
	{
		string ispis = "";
		for(int i = 0; i < odgovora; i++)
		{
			ispis += Odgovori(true);
		}
		return ispis + Pomoc.Izvrsi("wait 4");
	}

	static XmlNode Tekstovi(string fajl)
	{
		XmlDocument d = new XmlDocument();
		// Loads a text asset from Resources/Lokalizacija and gives its first node, whose children
		// the tests pick by index.
		d.LoadXml(Resources.Load("Lokalizacija/" + fajl).ToString());
		return d.FirstChild;
	}

	[Fact]
	public void NivoPocinjePosleOblakaSaNatpisomPrvimNeprijateljemNaIviciIZadatkom()
	{
		string ispis = Pomoc.DoNivoa(1);
		Assert.Contains("scena 2", ispis);
		Assert.Contains("scena 3", ispis);
		Assert.Contains("GamePlayEkran/NivoBroj: Level 1", ispis);
		Assert.Contains("zvuk: EngleskiGovor4", ispis);
		Assert.Contains("GeneratorJednacine/Jednacina: ", ispis);
		Assert.True(Generator().MatAnimator.GetBool("Gore"));
		Assert.Null(Pomoc.Nadji("oblaci"));
		Transform es = Neprijatelji();
		Assert.Equal(3, es.childCount);
		// World x of the screen's right edge plus 0.5: with the edge at 8, ivica is 8.5, so the
		// first enemy must stand between 6.5 and 8.5 and the other two beyond 8.5.
		float ivica = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x + 0.5f;
		Assert.InRange(Prvi().position.x, ivica - 2, ivica);
		Assert.Equal(2, Enumerable.Range(0, es.childCount).Count(i => es.GetChild(i).position.x > ivica));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	/// <summary>
	/// Difficulty 1, level 12 gives a wave of 10 on background poz1; difficulty 3, level 44 gives
	/// 40 on poz4; igrac 1 shows Decko, 2 shows Devojka.
	/// </summary>
	[Theory]
	[InlineData(1, 12, 2, 10, "poz1")]
	[InlineData(3, 44, 1, 40, "poz4")]
	public void TalasPozadinaIHerojPoTeziniNivouIIzboru(int tezina, int nivo, int igrac, int broj, string pozadina)
	{
		UNivo(nivo, tezina, igrac);
		EnemiesSkripta es = Neprijatelji().GetComponent<EnemiesSkripta>();
		Assert.Equal(broj, es.transform.childCount);
		Assert.Equal(pozadina, es.PozadinaMat.mainTexture.name);
		Assert.Equal(igrac == 1, es.Decko.activeSelf);
		Assert.Equal(igrac == 2, es.Devojka.activeSelf);
		Assert.Contains("GamePlayEkran/NivoBroj: Level " + nivo, Program.Ekran());
	}

	[Fact]
	public void TacanOdgovorPucaUPrvogNeprijateljaPomeraTrakuIBrojiTacne()
	{
		Pomoc.DoNivoa(1);
		Transform prvi = Prvi();
		Transform traka = Pomoc.Nadji("Progress").transform;
		float pocetak = traka.localPosition.x;
		string ispis = Odgovori(true);
		Assert.Contains("zvuk: Zvuk12", ispis);
		Assert.Contains("zvuk: Zvuk15", ispis);
		// A killed enemy is detached from the controller at health 0, so the controller's child
		// count drops from 3 to 2.
		Assert.Null(prvi.parent);
		Assert.Equal(0, prvi.GetComponent<Neprijatelj>().Health);
		Assert.Equal(2, Neprijatelji().childCount);
		Assert.True(traka.localPosition.x > pocetak);
		Assert.Equal(1, PlayerPrefs.GetInt("Tacni0"));
		Assert.Contains("log: pozicija je", ispis);
		Assert.True(Generator().MatAnimator.GetBool("Gore"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void PrevlacenjeNaDrugoDugmeNeOdgovaraAPogresanOdgovorBrojiPromasaj()
	{
		Pomoc.DoNivoa(1);
		string ispis = Pomoc.Izvrsi("drag DugmeLevo 3");
		Assert.DoesNotContain("zvuk: Zvuk12", ispis);
		Assert.DoesNotContain("zvuk: Zvuk4", ispis);
		Assert.DoesNotContain("log: pozicija je", ispis);
		// A wrong answer plays Zvuk4, counts in Netacni0, kills nobody and still moves on to a new
		// problem.
		ispis = Odgovori(false);
		Assert.Contains("zvuk: Zvuk4", ispis);
		Assert.DoesNotContain("zvuk: Zvuk12", ispis);
		Assert.Equal(1, PlayerPrefs.GetInt("Netacni0"));
		Assert.Equal(0, PlayerPrefs.GetInt("Tacni0"));
		Assert.Equal(3, Neprijatelji().childCount);
		Assert.Contains("log: pozicija je", ispis);
		Assert.True(Generator().MatAnimator.GetBool("Gore"));
	}

	[Fact]
	public void NeprijateljiHodajuRicuIKadStignuDoHerojaNivoJeIzgubljen()
	{
		// No answers are given: after 5 s the first enemy has walked left and roared, and by 30 s
		// the enemies reach the hero and the level is lost.
		UNivo(1, 2, 1, "Arapski");
		Transform prvi = Prvi();
		float x = prvi.position.x;
		string ispis = Pomoc.Izvrsi("wait 5");
		Assert.True(prvi.position.x < x);
		Assert.Contains("zvuk: Rikanje", ispis);
		ispis = Pomoc.Izvrsi("wait 25");
		Assert.Contains("zvuk: Zvuk3", ispis);
		Assert.Contains("host: ProveriNet()", ispis);
		Assert.True(GeneratorJednacine.PrivremenoMrtav);
		Assert.False(Generator().MatAnimator.GetBool("Gore"));
		// Entry 28 of the Arabic interface texts, shaped by ArabicFixer.Fix as the game shows
		// Arabic.
		string pitanje = ArabicFixer.Fix(Tekstovi("Interfejs/ArapskiInterfejs").ChildNodes[28].InnerText);
		Assert.Contains("ContinueEkran/Pitanje: " + pitanje, ispis);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void PobedaSaJednimPromasajemDajeDveZvezdiceCuvaIhIOtkljucavaSledeci()
	{
		Pomoc.DoMenija();
		Pomoc.Izvrsi("tap PlayDugme", "tap MatNextDugme", "tap Level1", "wait 3");
		// Three right answers for three enemies with one miss: two stars show (no Zvezda3, Zvuk10
		// not Zvuk11), saved as ZvezdiceT2N1 for default difficulty 2, level 1, and OtkljucanoDo2
		// rises to 2.
		string ispis = Odgovori(true) + Odgovori(false) + Pobedi(2);
		Assert.Contains("LevelClearedEkran/Naslov: Level cleared!", ispis);
		Assert.Contains("zvuk: Zvuk10", ispis);
		Assert.DoesNotContain("zvuk: Zvuk11", ispis);
		Assert.Null(Pomoc.Nadji("Zvezda3"));
		Assert.True(Pomoc.Nadji("Decko").GetComponent<Animator>().GetBool("AktivirajPobedu"));
		Assert.Equal(2, PlayerPrefs.GetInt("ZvezdiceT2N1"));
		Assert.Equal(2, PlayerPrefs.GetInt("OtkljucanoDo2"));
		ispis = Pomoc.Izvrsi("tap ClearedNextDugme", "wait 3");
		Assert.Contains("GamePlayEkran/NivoBroj: Level 2", ispis);
		Assert.Equal(2, PlayerPrefs.GetInt("TrenutniNivo"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void BrziTacniOdgovoriObarajuSvakogNeprijateljaJednomIPobedjujuJednom()
	{
		Pomoc.DoNivoa(1);
		string ispis = "";
		// Taps right answers without waiting, stopping when the generator is lowered or after 8
		// taps; each enemy must be shot once (Zvuk15 three times) and the win announced once.
		for(int i = 0; i < 8 && Generator().MatAnimator.GetBool("Gore"); i++)
		{
			ispis += Pomoc.Izvrsi("tap " + Pomoc.Dugmad[Pomoc.TacanPozicija()]);
		}
		ispis += Pomoc.Izvrsi("wait 4");
		// Split gives one more piece than there are matches, so Length - 1 counts the occurrences.
		Assert.Equal(3, ispis.Split("zvuk: Zvuk15").Length - 1);
		Assert.Equal(1, ispis.Split("zvuk: EngleskiGovor3").Length - 1);
		Assert.Contains("LevelClearedEkran/Naslov: Level cleared!", ispis);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Theory]
	[InlineData("ClearedMenuDugme", "buttons: PlayDugme")]
	[InlineData("ClearedRestartDugme", "GamePlayEkran/NivoBroj: Level 1")]
	[InlineData("ClearedBuyDugme", "host: MoreGames(")]
	public void DugmadEkranaPobede(string dugme, string ocekivano)
	{
		Pomoc.DoNivoa(1);
		Pobedi(3);
		Assert.Contains(ocekivano, Pomoc.Izvrsi("tap " + dugme, "wait 3"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void NextPosleNivoa60OtvaraZavrsniEkran()
	{
		Pomoc.DoNivoa(1);
		Pobedi(3);
		// Set after the win and before Next, so Next treats the cleared level as the 60th and
		// opens the final screen instead of a level.
		PlayerPrefs.SetInt("TrenutniNivo", 60);
		string ispis = Pomoc.Izvrsi("tap ClearedNextDugme");
		Assert.Contains("SezdesetiEkran/Naslov: Congratulations!", ispis);
		Assert.Null(Pomoc.Nadji("LevelClearedEkran"));
		Assert.Contains("host: OtvoriZevsa(", Pomoc.Izvrsi("tap ClearedBuyDugme"));
		Assert.Contains("buttons: PlayDugme", Pomoc.Izvrsi("tap ClearedMenuDugme", "wait 2"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	/// <summary>
	/// Level 20 first shows a character description in the game's language, entries 5 and 19 of the
	/// info file, with no generator until Choose or Escape starts the level.
	/// </summary>
	[Theory]
	[InlineData("tap ChooseDugme", "Srpski")]
	[InlineData("key Escape", "Arapski")]
	public void BosNaOpisuNaJezikuIgreDolaziPoslednjiTreseKameruIPrimaTriPogotka(string pocni, string jezik)
	{
		string ispis = UNivo(20, 1, 1, jezik);
		XmlNode info = Tekstovi("OpisLikova/" + jezik + "Info");
		string opis = info.ChildNodes[5].InnerText, ime = info.ChildNodes[19].InnerText;
		if(jezik == "Arapski")
		{
			opis = ArabicFixer.Fix(opis);
			ime = ArabicFixer.Fix(ime);
		}
		Assert.Contains("OpisEkran/OpisLika: " + opis, ispis);
		Assert.Contains("OpisEkran/OpisLikaiza: " + opis, ispis);
		Assert.Contains("OpisEkran/Ime: " + ime, ispis);
		Assert.Null(Pomoc.Nadji("GeneratorJednacine"));
		Pomoc.Izvrsi(pocni);
		Assert.Null(Pomoc.Nadji("OpisEkran"));
		Transform bos = Pomoc.Nadji("Kraljica4").transform;
		Assert.Equal(bos, Neprijatelji().Cast<Transform>().OrderBy(t => t.position.x).Last());
		// After the first right answer the boss speaks, the camera shakes and the boss is
		// leftmost; two more hits leave it at health 1 without clearing, and one more clears the
		// level.
		ispis = Odgovori(true);
		Assert.Contains("zvuk: BossGovor", ispis);
		Assert.True(Camera.main.GetComponent<Animator>().GetBool("Shake"));
		Assert.Equal(bos, Prvi());
		ispis = Odgovori(true) + Odgovori(true);
		Assert.Equal(1, bos.GetComponent<Neprijatelj>().Health);
		Assert.DoesNotContain("LevelClearedEkran", ispis);
		Assert.Contains("LevelClearedEkran/Naslov: ", Pobedi(1));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	/// <summary>
	/// Level 3 is timed: the counter starts at 00:2x with no progress bar; doDve and doJedne are
	/// the miss counts at which the stars drop to two and to one.
	/// </summary>
	[Theory]
	[InlineData(2, 1, 3)]
	[InlineData(1, 2, 4)]
	public void NivoNaVremeOdbrojavaVracaUbijeneIPobedjujeKadVremeIstekne(int tezina, int doDve, int doJedne)
	{
		string ispis = UNivo(3, tezina);
		Assert.Contains("Counter/CounterText: 00:2", ispis);
		Assert.Null(Pomoc.Nadji("Bar"));
		Transform prvi = Prvi();
		Odgovori(true);
		Pomoc.Izvrsi("wait 0.5");
		// On the timed level a shot enemy is not killed: it stays under the controller at health 1
		// and is sent back beyond x 900.
		Assert.Equal(Neprijatelji(), prvi.parent);
		Assert.Equal(1, prvi.GetComponent<Neprijatelj>().Health);
		float x = prvi.position.x;
		Assert.True(x > 900);
		for(int promasaj = 1; promasaj <= doJedne; promasaj++)
		{
			Odgovori(false);
			// For tezina 2 (1, 3) misses 1, 2, 3 leave 2, 2, 1 stars; for tezina 1 (2, 4) misses 1
			// to 4 leave 3, 2, 2, 1.
			int zvezdica = promasaj < doDve ? 3 : promasaj < doJedne ? 2 : 1;
			Assert.Equal(zvezdica, Enumerable.Range(1, 3).Count(i => Pomoc.Nadji("Zvezdica" + i) != null));
			Odgovori(true);
		}
		Assert.True(prvi.position.x < x);
		// Every enemy back from the edge comes without its hit effect.
		Assert.All(Neprijatelji().Cast<Transform>().Where(t => t.position.x > 900), t => Assert.False(t.GetChild(1).gameObject.activeSelf, t.name));
		// Keeps answering, at most 20 times, until the generator disappears; the win then saves
		// the one star left.
		for(int i = 0; i < 20 && Pomoc.Nadji("GeneratorJednacine") != null; i++)
		{
			Odgovori(true);
		}
		ispis = Pomoc.Izvrsi("wait 4");
		Assert.Contains("LevelClearedEkran/Naslov: Level cleared!", ispis);
		Assert.Equal(1, PlayerPrefs.GetInt("ZvezdiceT" + tezina + "N3"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void DinosaurusOborenDokRiceSeVracaIHodaNaNivouNaVreme()
	{
		UNivo(3, 2);
		Transform dino = Prvi();
		Assert.True(dino.GetComponent<Neprijatelj>().Dino);
		// It roars standing for 1 s after each 1.7 s of walking: the shot, sent half a second after
		// the answer and about a second on its way, lands while it stands.
		float x;
		// kadrova is shared, so both loops together step at most 300 frames; the first runs until
		// the dino stands still, the second until it walks again, so the tap is timed from the
		// start of a walk.
		int kadrova = 0;
		do { x = dino.position.x; Motor.Kadar(); } while(dino.position.x != x && ++kadrova < 300);
		do { x = dino.position.x; Motor.Kadar(); } while(dino.position.x == x && ++kadrova < 300);
		Pomoc.Izvrsi("wait 0.5", "tap " + Pomoc.Dugmad[Pomoc.TacanPozicija()], "wait 1.5");
		// The shot knocks the dino back beyond x 900 without detaching it, and a second later it
		// walks again.
		Assert.Equal(Neprijatelji(), dino.parent);
		x = dino.position.x;
		Assert.True(x > 900);
		Pomoc.Izvrsi("wait 1");
		Assert.True(dino.position.x < x);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	/// <summary>
	/// The music label is entry 52 and the level label entry 23 of each interface file; velicina is
	/// the first text's expected x scale, checked to 3 decimals, and only Thai uses ThaiFont.
	/// </summary>
	[Theory]
	[InlineData("Arapski", 1f)]
	[InlineData("Vijetnamski", 0.75f)]
	[InlineData("Ruski", 0.85f)]
	[InlineData("Tajlandski", 1f)]
	public void TekstoviNivoaNaJezikuIgre(string jezik, float velicina)
	{
		string ispis = UNivo(1, 2, 1, jezik);
		XmlNode x = Tekstovi("Interfejs/" + jezik + "Interfejs");
		XMLDrugaScena xd = Pomoc.Nadji("XMLDrugaScena").GetComponent<XMLDrugaScena>();
		string muzika = x.ChildNodes[52].InnerText;
		Assert.Equal(jezik == "Arapski" ? ArabicFixer.Fix(muzika) : muzika, xd.Tekstovi[0].text);
		Assert.Contains("GamePlayEkran/NivoBroj: " + x.ChildNodes[23].InnerText + " 1", ispis);
		Assert.Equal(velicina, xd.Tekstovi[0].transform.localScale.x, 3);
		Assert.Equal(jezik == "Tajlandski", xd.Tekstovi[0].font == xd.ThaiFont);
		Assert.False(xd.EngleskiTekstovi[0].activeSelf);
	}
}
