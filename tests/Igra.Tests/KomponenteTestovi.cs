/*
 * Checks game components through the scenes. These include sorting layers and orders, Arabic
 * shaping in 3D and GUI texts, bones that follow a baked skin, screenshots on the S key, sound
 * effects and voice by language, music volume and the frame rate set at start. Each test reaches
 * its scene with Pomoc commands and reads state through Pomoc.Nadji or Pomoc.Objekat. The printed
 * lines that Pomoc.Izvrsi returns ("zvuk:", "log:") show which sounds played and which files were
 * written. Rend, ProveriSloj, Slika and Muzika are small readers used by the tests.
 */
using System;
using System.IO;
using System.Linq;
using ArabicSupport;
using UnityEngine;
using Xunit;

public class KomponenteTestovi {

	[Fact]
	public void SkripteSortiranjaPostavljajuSlojIRedosledSvojihRenderera()
	{
		Pomoc.DoMenija();
		// Passes through the settings, shop and heroes screens and ends on the map, where the
		// layer checks below are made.
		Pomoc.Izvrsi("tap SettingsDugme", "tap LanguageDugme", "tap BackDugme", "tap ShopDugme", "tap BackiOSDugme", "tap HeroesDugme", "tap BackDugme", "tap PlayDugme", "tap MatNextDugme");
		ProveriSloj("Pozadina", "Pozadina", -1);
		ProveriSloj("Tekst19", "Bones", 10);
		ProveriSloj("Decko", "Dino", 0);
		ProveriSloj("MapaPozadina", "Pozadina", 0);
		ProveriSloj("Efekat", "Pozadina", 1);
		// The cloud renderer is taken while still on the map; its layer, order and render queue
		// are checked after the level tap and a 3-second wait.
		Renderer oblaci = Rend("OblaciMapa");
		Pomoc.Izvrsi("tap Level1", "wait 3");
		Assert.Equal("Celjusti", oblaci.sortingLayerName);
		Assert.Equal(5, oblaci.sortingOrder);
		Assert.Equal(3000, oblaci.material.renderQueue);
		ProveriSloj("Pozadina", "Pozadina", -1);
		ProveriSloj("Pano", "Pozadina", 1);
		ProveriSloj("Telo", "Dino", 0);
		ProveriSloj("Jednacina", "Default", 10);
		TekstoviLayerGameplay jednacina = Pomoc.Nadji("Jednacina").GetComponent<TekstoviLayerGameplay>();
		// Raising brojka to 12 and sending RefreshText must move the sorting order from 10 to 12,
		// so the order follows brojka.
		jednacina.brojka = 12;
		jednacina.SendMessage("RefreshText");
		Assert.Equal(12, Rend("Jednacina").sortingOrder);
		// A tap on the right answer makes Metak, whose layer and order are then checked.
		Pomoc.Izvrsi("tap " + Pomoc.Dugmad[Pomoc.TacanPozicija()]);
		ProveriSloj("Metak", "Dino", 3);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void ArapskiNatpisiSeOblikujuPoSvojimPodesavanjima()
	{
		Pomoc.DoMenija();
		// The word carries the mark U+064E, and the number 12 lets the test see whether digits are
		// changed.
		const string tekst = "عَرَبِيّ 12";
		Pomoc.Objekat("ArapskiNatpis").GetComponent<Fix3dTextCS>().text = tekst;
		FixGUITextCS gui = Pomoc.Objekat("ArapskiGUINatpis").GetComponent<FixGUITextCS>();
		gui.text = tekst;
		gui.tashkeel = gui.hinduNumbers = false;
		// Six taps from English reach Arabic, index 6 in the language order of the menu tests.
		Pomoc.Izvrsi("tap SettingsDugme", "tap LanguageDugme", "tap LanguageDugme", "tap LanguageDugme", "tap LanguageDugme", "tap LanguageDugme", "tap LanguageDugme");
		string natpis = Pomoc.Nadji("ArapskiNatpis").GetComponent<TextMesh>().text;
		// The 3D text shapes with both options on, so it has Hindu digits and keeps the mark; the
		// GUI text has both options set off, so it keeps "12" and loses the mark.
		Assert.Equal(ArabicFixer.Fix(tekst, true, true), natpis);
		Assert.Contains("١٢", natpis, StringComparison.Ordinal);
		Assert.Contains("\u064E", natpis, StringComparison.Ordinal);
		string guiNatpis = gui.GetComponent<GUIText>().text;
		Assert.Equal(ArabicFixer.Fix(tekst, false, false), guiNatpis);
		Assert.Contains("12", guiNatpis);
		Assert.DoesNotContain("\u064E", guiNatpis, StringComparison.Ordinal);
		Assert.Equal("This sentence (wrong display):\nاللغة العربية\n\nWill appear correctly as:\n" + ArabicFixer.Fix("اللغة العربية"), Pomoc.Nadji("ArapskiPrimer").GetComponent<GUIText>().text);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void KostiPrateTemenaIspecenogSkinaSvakiKadar()
	{
		Pomoc.DoNivoa(1);
		GameObject kosa = Pomoc.Nadji("Kosa");
		Mesh mreza = kosa.GetComponent<SkinnedMeshRenderer>().sharedMesh;
		// Before any change, bone Kost3 sits on vertex 2 of the mesh.
		Assert.Equal(mreza.vertices[2], Pomoc.Nadji("Kost3").transform.localPosition);
		mreza.vertices = new Vector3[] { new Vector3(1, 1, 0), new Vector3(2, 2, 0), new Vector3(3, 3, 0) };
		// A single frame must be enough for each child i of the hair to move onto new vertex i.
		Motor.Kadar();
		for(int i = 0; i < 3; i++)
		{
			Assert.Equal(mreza.vertices[i], kosa.transform.GetChild(i).localPosition);
		}
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void TasterSSnimaEkranSaVremenomIJezikomUSvakojSceni()
	{
		Pomoc.NovaIgra();
		// The S key saves a shot named after the current language; the second shot is taken in the
		// level after switching to French.
		string prvi = Slika(Pomoc.Izvrsi("key S"));
		string drugi = Slika(Pomoc.Izvrsi("wait 6", "tap ContinueDugme", "tap SettingsDugme", "tap LanguageDugme", "tap BackDugme", "tap PlayDugme", "tap MatNextDugme", "tap Level1", "wait 3", "key S"));
		// Scene 3 is reached only after the level tap and the 3-second wait.
		Assert.Equal(3, Application.loadedLevel);
		Assert.EndsWith("Engleski.png", prvi);
		Assert.EndsWith("Francuski.png", drugi);
		foreach(string put in new[] { prvi, drugi })
		{
			// Shots land directly in persistentDataPath, and each is deleted so that later runs
			// start without them.
			Assert.Equal(Application.persistentDataPath, Path.GetDirectoryName(put));
			Assert.True(File.Exists(put));
			File.Delete(put);
		}
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void ZvuciDugmadiIEfekataSamoKadSuUkljuceni()
	{
		Pomoc.DoMenija();
		// While sounds are on, the settings tap plays Zvuk1.
		Assert.Contains("zvuk: Zvuk1", Pomoc.Izvrsi("tap SettingsDugme"));
		Pomoc.Izvrsi("tap SoundsDugme");
		// After SoundsDugme turns sounds off, no button or in-level tap may print any sound.
		string ispis = Pomoc.Izvrsi("tap BackDugme", "tap PlayDugme", "tap MatNextDugme", "tap Level1", "wait 3", "tap DugmeLevo", "tap DugmeSredina", "tap DugmeDesno", "wait 3");
		Assert.Equal(3, Application.loadedLevel);
		Assert.DoesNotContain("zvuk:", ispis);
		// Sounds off is saved as "b".
		Assert.Equal("b", PlayerPrefs.GetString("Zvuci"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	/// <summary>
	/// One tap reaches French, which has its own voice. Eight taps reach index 8, whose voice id is
	/// 0 like English, so it plays EngleskiGovor4.
	/// </summary>
	[Theory]
	[InlineData(1, "FrancuskiGovor4")]
	[InlineData(8, "EngleskiGovor4")]
	public void GlasNaIzabranomJeziku(int koraka, string govor)
	{
		Pomoc.DoMenija();
		Pomoc.Izvrsi("tap SettingsDugme");
		for(int i = 0; i < koraka; i++)
		{
			Pomoc.Izvrsi("tap LanguageDugme");
		}
		string ispis = Pomoc.Izvrsi("tap BackDugme", "tap PlayDugme", "tap MatNextDugme", "tap Level1", "wait 3");
		Assert.Contains("zvuk: " + govor, ispis);
		// Exactly one voice line may be printed when the level starts.
		Assert.Single(ispis.Split('\n'), r => r.StartsWith("zvuk: ") && r.Contains("Govor"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void MuzikaMenijaIIgrePratiPodesavanje()
	{
		Pomoc.DoMenija();
		// Music plays at 0.7 and is muted to 0 when switched off.
		Assert.Equal(0.7f, Muzika("PozadinskaPrvaScena"));
		Pomoc.Izvrsi("tap SettingsDugme", "tap MusicDugme");
		Assert.Equal(0f, Muzika("PozadinskaPrvaScena"));
		Pomoc.Izvrsi("tap BackDugme", "tap PlayDugme", "tap MatNextDugme", "tap Level1", "wait 3");
		Assert.Equal(0f, Muzika("PozadinskaGlavnaScena"));
		// The music toggle in the pause menu turns music back on at 0.7 during the level.
		Pomoc.Izvrsi("tap PauzaDugme", "tap MusicDugme");
		Assert.Equal(0.7f, Muzika("PozadinskaGlavnaScena"));
		// The music setting chosen in the level carries back to the first scene's music.
		Pomoc.Izvrsi("tap MenuDugme", "tap YesQuitDugme", "wait 2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0.7f, Muzika("PozadinskaPrvaScena"));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void PrvaScenaPostavljaBrzinuKadrovaAOblaciUcitavajuIzabranuScenu()
	{
		Pomoc.NovaIgra();
		// Clearing the frame rate first shows that the first scene sets 300 itself within a
		// second.
		Application.targetFrameRate = 0;
		Pomoc.Izvrsi("wait 1");
		Assert.Equal(300, Application.targetFrameRate);
		Pomoc.Izvrsi("wait 5", "tap ContinueDugme", "tap PlayDugme", "tap MatNextDugme", "tap Level1");
		// Right after the level tap the loaded scene is 2; scene 3 follows only after a wait.
		Assert.Equal(2, Application.loadedLevel);
		Pomoc.Izvrsi("wait 3", "tap PauzaDugme", "tap MenuDugme", "tap YesQuitDugme");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, Motor.BrojGresaka);
	}

	static Renderer Rend(string ime)
	{
		return Pomoc.Objekat(ime).GetComponent<Renderer>();
	}

	static void ProveriSloj(string ime, string sloj, int redosled)
	{
		Renderer r = Rend(ime);
		Assert.Equal(sloj, r.sortingLayerName);
		Assert.Equal(redosled, r.sortingOrder);
	}

	static string Slika(string ispis)
	{
		// Takes the last logged .png path and drops the five characters of "log: ".
		return ispis.Split('\n').Last(r => r.StartsWith("log: ") && r.EndsWith(".png")).Substring(5);
	}

	static float Muzika(string ime)
	{
		return Pomoc.Nadji(ime).GetComponent<AudioSource>().volume;
	}
}
