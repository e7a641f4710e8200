/*
 * Checks what surrounds play: pausing, sound settings, the quit and restart questions, the screens
 * after a loss, reviving by a watched video, the prompts to rate the game, the voice after a long
 * absence, and session counting. Flags on AndroidJavaObject set what the host reports (no
 * internet, no video, an interrupted video), and calls to the host show in the output as "host: …"
 * lines. Pripremi brings level 1 to one of four states before a test acts, and Odigraj plays a
 * level to the end from the positions in the printed log. Relaunches use Motor.Resetuj and
 * Program.Pokreni without Pomoc.NovaIgra, so saved preferences are kept.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class OkoNivoaTestovi {

	static bool Aktivan(string ime)
	{
		// GameObject.Find only finds active objects, so this tells whether a screen is showing.
		return Pomoc.Nadji(ime) != null;
	}

	static float[] Neprijatelji()
	{
		Transform t = Pomoc.Nadji("EnemiesKontroler").transform;
		// X positions in child order, so two snapshots compare element by element.
		return Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).position.x).ToArray();
	}

	static string Brojac()
	{
		return Pomoc.Nadji("CounterText").GetComponent<TextMesh>().text;
	}

	// 0 playing, 1 the continue screen, 2 the level failed screen, 3 the no-offers screen.
	static void Pripremi(int stanje)
	{
		Pomoc.DoNivoa(1);
		// Set before the wait, so the loss at about 32 s asks the host under them: no internet
		// ends on the failed screen, otherwise on the continue screen.
		AndroidJavaObject.BezInterneta = stanje == 2;
		AndroidJavaObject.BezVidea = stanje == 3;
		if(stanje == 1 || stanje == 2)
		{
			Pomoc.Izvrsi("wait 32");
		}
		else if(stanje == 3)
		{
			// Calls ProverioReklame on the controller directly with "ima", without a loss; with no
			// video this opens NoOffersEkran within a second.
			Pomoc.Nadji("EnemiesKontroler").SendMessage("ProverioReklame", "ima");
			Pomoc.Izvrsi("wait 1");
		}
	}

	// Answers each problem by the printed position of the right answer until the level is cleared.
	static void Odigraj(string ispis)
	{
		for(int k = 0; k < 30 && !Aktivan("LevelClearedEkran"); k++)
		{
			// The last printed position belongs to the current problem; with none printed it waits
			// a second and reads again, for at most 30 rounds.
			MatchCollection m = Regex.Matches(ispis, @"log: pozicija je (\d)");
			ispis = Pomoc.Izvrsi(m.Count > 0 ? "tap " + Pomoc.Dugmad[int.Parse(m[m.Count - 1].Groups[1].Value)] : "wait 1", "wait 1.2");
		}
	}

	/// <summary>
	/// Level 3 has the countdown, so a pause can be seen to freeze both enemies and counter; it is
	/// opened by the pause button, Escape or the pause command.
	/// </summary>
	[Theory]
	[InlineData("tap PauzaDugme", "tap ResumeDugme")]
	[InlineData("key Escape", "key Escape")]
	[InlineData("pause", "tap ResumeDugme")]
	public void PauzaZaustavljaNeprijateljeIOdbrojavanjeANastavakIhPokrece(string otvori, string zatvori)
	{
		Pomoc.DoNivoa(3);
		Pomoc.Izvrsi(otvori);
		Assert.True(Aktivan("PauzaEkran"));
		float[] pre = Neprijatelji();
		string vreme = Brojac();
		Pomoc.Izvrsi("wait 5");
		Assert.Equal(pre, Neprijatelji());
		Assert.Equal(vreme, Brojac());
		// Closing the pause prints a new problem position, and by then enemies and counter have
		// moved on.
		Assert.Contains("log: pozicija je", Pomoc.Izvrsi(zatvori));
		Assert.False(Aktivan("PauzaEkran"));
		Assert.False(GeneratorJednacine.Pauza);
		Assert.NotEqual(pre, Neprijatelji());
		Assert.NotEqual(vreme, Brojac());
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void MuzikaIZvukSeUPauziPrebacujuIPamte()
	{
		Pomoc.DoNivoa(1);
		// Each switch flips its preference between "a" on and "b" off and shows its Off mark;
		// music switched back on leaves sound off.
		Pomoc.Izvrsi("tap PauzaDugme", "tap MusicDugme", "tap SoundDugme");
		Assert.Equal("b", PlayerPrefs.GetString("Muzika"));
		Assert.Equal("b", PlayerPrefs.GetString("Zvuci"));
		Assert.True(Aktivan("MuzikaOff") && Aktivan("ZvuciOff"));
		Pomoc.Izvrsi("tap MusicDugme");
		Assert.Equal("a", PlayerPrefs.GetString("Muzika"));
		Assert.True(SettingsMeni.Muzika);
		Assert.False(SettingsMeni.Zvuci || Aktivan("MuzikaOff"));
	}

	/// <summary>
	/// Declining the quit or restart question, by No or Escape, brings back MojDialog and keeps the
	/// game paused.
	/// </summary>
	[Theory]
	[InlineData("MenuDugme", "QuitDialog", "tap NoQuitDugme")]
	[InlineData("MenuDugme", "QuitDialog", "key Escape")]
	[InlineData("RestartDugme", "RestartDialog", "tap NoRestartDugme")]
	[InlineData("RestartDugme", "RestartDialog", "key Escape")]
	public void PitanjeIzPauzeSeOdbijaNazadNaPauzu(string dugme, string dijalog, string ne)
	{
		Pomoc.DoNivoa(1);
		Pomoc.Izvrsi("tap PauzaDugme", "tap " + dugme);
		Assert.True(Aktivan(dijalog));
		Assert.False(Aktivan("MojDialog"));
		Pomoc.Izvrsi(ne);
		Assert.False(Aktivan(dijalog));
		Assert.True(Aktivan("MojDialog"));
		Assert.True(GeneratorJednacine.Pauza);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	/// <summary>
	/// stanje as in Pripremi, commands joined by ';'; a menu exit loads scene 1 with KontrolaSve,
	/// otherwise scene 3 reloads and prints PoceoNivo:1.
	/// </summary>
	[Theory]
	[InlineData(0, "tap PauzaDugme;tap MenuDugme;tap YesQuitDugme", true)]
	[InlineData(0, "tap PauzaDugme;tap RestartDugme;tap YesRestartDugme", false)]
	[InlineData(1, "tap EndGameDugme", true)]
	[InlineData(1, "tap RestartDugme", false)]
	[InlineData(2, "tap FailedMenuDugme", true)]
	[InlineData(2, "tap FailedRestartDugme", false)]
	[InlineData(3, "tap OkOffersDugme", true)]
	public void IzlazVodiUMeniIliPonavljaNivo(int stanje, string komande, bool meni)
	{
		Pripremi(stanje);
		string ispis = Pomoc.Izvrsi(komande.Split(';').Append("wait 3").ToArray());
		Assert.Equal(meni ? 1 : 3, Application.loadedLevel);
		if(meni)
		{
			Assert.True(Aktivan("KontrolaSve"));
		}
		else
		{
			Assert.Contains("PoceoNivo:1", ispis);
		}
		Assert.Equal(0, Motor.BrojGresaka);
	}

	/// <summary>
	/// The loss plays Zvuk3 and asks the host for the net, then, only with net, for ads; missing
	/// either shows the failed screen, else the continue screen, over Zatamni and never both.
	/// </summary>
	[Theory]
	[InlineData(false, false, "ContinueEkran")]
	[InlineData(true, false, "LevelFailedEkran")]
	[InlineData(false, true, "LevelFailedEkran")]
	public void GubitakPitaDomacinaIOtvaraNastavakIliNeuspeh(bool bezNeta, bool bezVidea, string ekran)
	{
		Pomoc.DoNivoa(1);
		AndroidJavaObject.BezInterneta = bezNeta;
		AndroidJavaObject.BezVidea = bezVidea;
		string ispis = Pomoc.Izvrsi("wait 32");
		Assert.Contains("zvuk: Zvuk3", ispis);
		Assert.Contains("host: ProveriNet()", ispis);
		Assert.Equal(!bezNeta, ispis.Contains("host: ProveriReklame()"));
		Assert.True(Aktivan(ekran) && Aktivan("Zatamni"));
		Assert.False(Aktivan("ContinueEkran") && Aktivan("LevelFailedEkran"));
		Assert.True(GeneratorJednacine.PrivremenoMrtav);
		Assert.False(Pomoc.Nadji("GeneratorJednacine").GetComponent<Animator>().GetBool("Gore"));
		// After the loss every enemy stands beyond x 8.8.
		Assert.True(Neprijatelji().Min() > 8.8f);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void OdgledanVideoOzivljava()
	{
		Pripremi(1);
		// Continue only opens WatchEkran, with no host call; Watch plays the video through the
		// host, and OK after it revives the hero with a new problem and no dimming.
		Assert.DoesNotContain("host:", Pomoc.Izvrsi("tap ContinueDugme"));
		Assert.True(Aktivan("WatchEkran"));
		Assert.Contains("host: PustiReklame()", Pomoc.Izvrsi("tap WatchDugme"));
		Assert.True(Aktivan("PosleReklamaEkran"));
		float[] pre = Neprijatelji();
		Assert.Contains("log: pozicija je", Pomoc.Izvrsi("tap OkThanksDugme"));
		Assert.False(GeneratorJednacine.PrivremenoMrtav || Aktivan("Zatamni") || Aktivan("PosleReklamaEkran"));
		// The wave walks again: the nearest x is smaller than when the video ended.
		Assert.True(Neprijatelji().Min() < pre.Min());
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void PrekinutVideoVracaNaNastavak()
	{
		Pripremi(1);
		// With the video cut short, Watch falls back to the continue screen and the hero stays
		// dead.
		AndroidJavaObject.PrekinutVideo = true;
		Pomoc.Izvrsi("tap ContinueDugme", "tap WatchDugme");
		Assert.True(Aktivan("ContinueEkran"));
		Assert.False(Aktivan("WatchEkran") || Aktivan("PosleReklamaEkran"));
		Assert.True(GeneratorJednacine.PrivremenoMrtav);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void TalasIspraznjenDokJeMrtavJePobedaPosleOzivljavanja()
	{
		Pripremi(1);
		Pomoc.Izvrsi("tap ContinueDugme", "tap WatchDugme");
		// ToArray snapshots the children, since detaching changes the list being read; with the
		// wave emptied while dead, OK and 4 s give the cleared screen.
		foreach(Transform t in Pomoc.Nadji("EnemiesKontroler").transform.Cast<Transform>().ToArray())
		{
			t.parent = null;
		}
		Pomoc.Izvrsi("tap OkThanksDugme", "wait 4");
		Assert.True(Aktivan("LevelClearedEkran"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void TryMoreDugmeZoveDomacina()
	{
		Pripremi(2);
		Assert.Contains("host: PedesetiPredjen(blaaa)", Pomoc.Izvrsi("tap TryMoreDugme"));
		Assert.True(Aktivan("LevelFailedEkran"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Theory]
	[InlineData(false, "WatchEkran")]
	[InlineData(true, "NoOffersEkran")]
	public void EkranBezInternetaSaMrezomOtvaraGledanjeIliBezPonuda(bool bezVidea, string ekran)
	{
		Pomoc.DoNivoa(1);
		AndroidJavaObject.BezVidea = bezVidea;
		// Sent straight to the controller with network, the check prints ProveriNet then
		// ProveriReklame back to back and opens WatchEkran or, with no video, NoOffersEkran.
		Pomoc.Nadji("EnemiesKontroler").SendMessage("ProverioReklame", "ima");
		string ispis = Pomoc.Izvrsi("wait 1");
		Assert.Contains("host: ProveriNet()\nhost: ProveriReklame()", ispis);
		Assert.True(Aktivan(ekran));
		Assert.False(Aktivan("NoInternetEkran"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void EkranBezInternetaPitaSvakeDveSekundeIVodiNaNastavak()
	{
		Pomoc.DoNivoa(1);
		AndroidJavaObject.BezInterneta = true;
		Pomoc.Nadji("EnemiesKontroler").SendMessage("ProverioReklame", "ima");
		// Without internet NoInternetEkran asks the net three times in 5 s, about every two
		// seconds; OK leads to the continue screen.
		string ispis = Pomoc.Izvrsi("wait 5");
		Assert.Equal(3, Regex.Matches(ispis, "host: ProveriNet").Count);
		Assert.True(Aktivan("NoInternetEkran"));
		Pomoc.Izvrsi("tap OkInternetDugme", "wait 3");
		Assert.True(Aktivan("ContinueEkran"));
		Assert.False(Aktivan("NoInternetEkran"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Theory]
	[InlineData(3, false)]
	[InlineData(4, true)]
	public void PitanjeDopadaSeOdCetvrteSesije(int sesija, bool pita)
	{
		string ispis = Pomoc.DoNivoa(1);
		// Sesija is set after entering the level, so the clear reads the new value: the like
		// question shows from session 4 on, and while it shows Next keeps scene 3 instead of going
		// to scene 2.
		PlayerPrefs.SetInt("Sesija", sesija);
		Odigraj(ispis);
		Assert.True(Aktivan("LevelClearedEkran"));
		Assert.Equal(pita, Aktivan("DoyouEkran"));
		Assert.False(Aktivan("RateEkran"));
		Pomoc.Izvrsi("tap ClearedNextDugme");
		Assert.Equal(pita ? 3 : 2, Application.loadedLevel);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Theory]
	[InlineData("YesDugme", "RateEkran", false)]
	[InlineData("NoDugme", null, true)]
	public void OdgovorNaPitanjeDopadaSe(string dugme, string otvara, bool nikadVise)
	{
		string ispis = Pomoc.DoNivoa(1);
		PlayerPrefs.SetInt("Sesija", 4);
		Odigraj(ispis);
		Pomoc.Izvrsi("tap " + dugme);
		Assert.False(Aktivan("DoyouEkran"));
		Assert.Equal(otvara != null, Aktivan("RateEkran"));
		// Yes opens RateEkran; No saves Rejtovano, after which even a reminder a day old brings
		// neither prompt on the next clear.
		Assert.Equal(nikadVise, PlayerPrefs.HasKey("Rejtovano"));
		if(nikadVise)
		{
			Assert.Contains("host: MoreGames(blaaa)", Pomoc.Izvrsi("tap ClearedBuyDugme"));
			PlayerPrefs.SetString("RemindMe", "a");
			// A stored time 25 hours back, so more than a day has passed.
			PlayerPrefs.SetString("StaroVreme", DateTime.Now.AddHours(-25).ToBinary().ToString());
			Odigraj(Pomoc.Izvrsi("tap ClearedRestartDugme", "wait 3"));
			Assert.False(Aktivan("DoyouEkran") || Aktivan("RateEkran"));
		}
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Theory]
	[InlineData("RateDugme", "host: Rate(blaaa)", true)]
	[InlineData("SutraDugme", "", false)]
	[InlineData("NoDugme", "host: Reklame(blaaa)", true)]
	public void PitanjeZaOcenuPosleDanaOdPodsetnika(string dugme, string poziv, bool nikadVise)
	{
		string ispis = Pomoc.DoNivoa(1);
		PlayerPrefs.SetString("RemindMe", "a");
		PlayerPrefs.SetString("StaroVreme", DateTime.Now.AddHours(-25).ToBinary().ToString());
		Odigraj(ispis);
		Assert.True(Aktivan("RateEkran"));
		// While RateEkran shows, Buy doesn't call MoreGames; Rate and No call the host and save
		// Rejtovano, dropping RemindMe, while Sutra keeps RemindMe.
		Assert.DoesNotContain("host: MoreGames", Pomoc.Izvrsi("tap ClearedBuyDugme"));
		// For SutraDugme poziv is empty, which Contains always finds.
		Assert.Contains(poziv, Pomoc.Izvrsi("tap " + dugme));
		Assert.False(Aktivan("RateEkran"));
		Assert.Equal(nikadVise, PlayerPrefs.HasKey("Rejtovano"));
		Assert.Equal(!nikadVise, PlayerPrefs.HasKey("RemindMe"));
		Assert.Contains("host: MoreGames(blaaa)", Pomoc.Izvrsi("tap ClearedBuyDugme"));
		// An immediate replay brings no rate screen; with the stored time pushed a day back again
		// it shows only if RemindMe was kept.
		Odigraj(Pomoc.Izvrsi("tap ClearedRestartDugme", "wait 3"));
		Assert.False(Aktivan("RateEkran"));
		PlayerPrefs.SetString("StaroVreme", DateTime.Now.AddHours(-25).ToBinary().ToString());
		Odigraj(Pomoc.Izvrsi("tap ClearedRestartDugme", "wait 3"));
		Assert.Equal(!nikadVise, Aktivan("RateEkran"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Theory]
	[InlineData(59, false)]
	[InlineData(61, true)]
	public void PovratakPosleViseOdSataPustaPoruku(int minuta, bool pusta)
	{
		Pomoc.DoNivoa(1);
		// A quick pause and resume plays no voice; with VremeKadUsao 61 minutes back a resume
		// plays one of EngleskiGovor6 to 8, at 59 none, and the next resume plays none either way.
		Assert.DoesNotContain("Govor", Pomoc.Izvrsi("pause", "resume"));
		PlayerPrefs.SetString("VremeKadUsao", DateTime.Now.AddMinutes(-minuta).ToBinary().ToString());
		Assert.Equal(pusta, Regex.IsMatch(Pomoc.Izvrsi("resume"), "zvuk: EngleskiGovor[678]"));
		Assert.DoesNotContain("Govor", Pomoc.Izvrsi("resume"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void PonovnoPokretanjePosleViseOdSataPustaPoruku()
	{
		Pomoc.DoMenija();
		// Relaunches without NovaIgra, so PlayerPrefs.DeleteAll isn't called and the next start
		// reads VremeKadUsao set two hours back.
		Pomoc.Izvrsi("quit");
		Motor.Resetuj();
		Program.Pokreni();
		Assert.DoesNotContain("Govor", Pomoc.Izvrsi("wait 1", "quit"));
		PlayerPrefs.SetString("VremeKadUsao", DateTime.Now.AddHours(-2).ToBinary().ToString());
		Motor.Resetuj();
		Program.Pokreni();
		Assert.Matches("zvuk: EngleskiGovor[678]", Pomoc.Izvrsi("wait 1"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void SvakoPokretanjeJeNovaSesija()
	{
		Pomoc.DoMenija();
		// Each start counts a session: 1 after the first, 2 after a relaunch.
		Assert.Equal(1, PlayerPrefs.GetInt("Sesija"));
		Motor.Resetuj();
		Program.Pokreni();
		Pomoc.Izvrsi("wait 1");
		Assert.Equal(2, PlayerPrefs.GetInt("Sesija"));
	}
}
