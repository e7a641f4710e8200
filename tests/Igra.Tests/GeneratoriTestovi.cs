/*
 * Drives the game into a level, either through Pomoc commands or after UNivou writes the settings
 * to PlayerPrefs, and then draws problems from GeneratorJednacine. Each drawn screen goes through
 * Provera, which reads the problem, the three answer texts and the correct slot from
 * Pomoc.TacanPozicija, then uses Resava and Vrednost to evaluate the problem with each answer put
 * in. Vrsta sorts a screen into a problem kind by the shape of its text, and Znaci gathers the
 * operator signs. The theory uses these to compare the kinds and signs seen against the
 * difficulty, level, operations and range it chose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class GeneratoriTestovi {

	/// <summary>
	/// Each entry holds a label for failure messages, how many ranges to try (4 for addition and
	/// subtraction, 3 for the rest) and the call that makes one problem. Ten entries take 4 ranges
	/// and ten take 3, so the loop below tries 70 pairs.
	/// </summary>
	static readonly (string ime, int opsega, Action<GeneratorJednacine> zovi)[] Generatori = {
		("ObicnoSabiranje", 4, g => g.ObSabiranje.GenerishiSabiranje()),
		("NepoznatoSabiranje", 4, g => g.NepSabiranje.GenerishiSabiranje()),
		("InverznoSabiranje", 4, g => g.InvSabiranje.GenerishiSabiranje()),
		("UporedjivanjeSabiranje", 4, g => g.UpoSabiranje.GenerishiSabiranje()),
		("SabiranjeTriInverzno", 4, g => g.Nep3Sabiranje.GenerishiSabiranje()),
		("ObicnoSabOdu", 4, g => g.KombinacijaSabOdu.GenerishiSabiranje()),
		("ObicnoOduzimanje", 4, g => g.ObOduzimanje.GenerishiOduzimanje()),
		("NepoznatoOduzimanje", 4, g => g.NepOduzimanje.GenerishiOduzimanje()),
		("InverznoOduzimanje", 4, g => g.InvOduzimanje.GenerishiOduzimanje()),
		("UporedjivanjeOduzimanje", 4, g => g.UpoOduzimanje.GenerishiOduzimanje()),
		("ObicnoMnozenje", 3, g => g.ObMnozenje.GenerishiMnozenje()),
		("NepoznatoMnozenje", 3, g => g.NepMnozenje.GenerishiMnozenje()),
		("InverznoMnozenje", 3, g => g.InvMnozenje.GenerishiMnozenje()),
		("UporedjivanjeMnozenje", 3, g => g.UpoMnozenje.GenerishiMnozenje()),
		("ObicnoDeljenje", 3, g => g.ObDeljenje.GenerishiDeljenje()),
		("NepoznatoDeljenje", 3, g => g.NepDeljenje.GenerishiDeljenje()),
		("InverznoDeljenje", 3, g => g.InvDeljenje.GenerishiDeljenje()),
		("UporedjivanjeDeljenje", 3, g => g.UpoDeljenje.GenerishiDeljenje()),
		("DecimalniSabiranje", 3, g => g.DecSabiranje.GenerishiDecimalniSabiranje()),
		("DecimalniOduzimanje", 3, g => g.DecOduzimanje.GenerishiOduzimanje()),
	};

	static readonly string[] Operacije = { "Sabiranje", "Oduzimanje", "Mnozenje", "Deljenje" };

	[Fact]
	public void NivoSaViseOperacijaIzMenijaPrikazujeZadatkeKojeResavaDugmeKojeGeneratorKaze()
	{
		Pomoc.DoMenija();
		// Lifts the unlocked limit for difficulty 2, the first-launch default, to 60 so that the
		// Level22 tap below opens the level.
		PlayerPrefs.SetInt("OtkljucanoDo2", 60);
		// Addition is already on from the first launch; these taps switch on subtraction at range
		// 4 and multiplication at range 1, so 12 rounds should show exactly the signs +, - and x.
		string ispis = Pomoc.Izvrsi("tap PlayDugme", "tap HolderSliderOdu", "tap OduzimanjeOpseg4", "tap HolderSliderMno", "tap MnozenjeOpseg1",
			"tap MatNextDugme", "tap Level22", "wait 6");
		GeneratorJednacine g = Pomoc.Nadji("GeneratorJednacine").GetComponent<GeneratorJednacine>();
		HashSet<string> znaci = new HashSet<string>();
		for(int i = 0; i < 12; i++)
		{
			string[] ekran = Ekran(g);
			Assert.Contains("GeneratorJednacine/Jednacina: " + ekran[0], ispis);
			// The game logs the slot of the right answer, and it must match the slot
			// Pomoc.TacanPozicija reports.
			Assert.Contains("log: pozicija je " + Pomoc.TacanPozicija(), ispis);
			Assert.Equal("", Provera(g));
			znaci.UnionWith(Znaci(ekran));
			// Taps the right button and waits 1.5 seconds so that the next round shows a new
			// problem, and keeps that output for the next round's checks.
			ispis = Pomoc.Izvrsi("tap " + Pomoc.Dugmad[Pomoc.TacanPozicija()], "wait 1.5");
		}
		Assert.Equal(new[] { "+", "-", "x" }, znaci.OrderBy(z => z, StringComparer.Ordinal));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void SvakiGeneratorNaSvakomOpseguDajeTacanOdgovorNaDugmetuKojeGeneratorKaze()
	{
		GeneratorJednacine g = UNivou(2, 22, "+", 0);
		List<string> greske = new List<string>();
		foreach(var gen in Generatori)
		{
			for(int opseg = 0; opseg < gen.opsega; opseg++)
			{
				// Sets every difficulty static directly, skipping the menu, so each generator is
				// called at exactly this range.
				GeneratorJednacine.Tezina = GeneratorJednacine.TezinaSabiranje = GeneratorJednacine.TezinaOduzimanje = opseg;
				GeneratorJednacine.TezinaMnozenje = GeneratorJednacine.TezinaDeljenje = opseg;
				// With 300 draws for each of the 70 pairs, this runs 21,000 problems in all.
				for(int i = 0; i < 300; i++)
				{
					gen.zovi(g);
					string greska = Provera(g);
					if(greska != "")
					{
						greske.Add(gen.ime + " " + opseg + ": " + greska);
					}
				}
			}
		}
		// Gathers every failure before asserting, and the message shows the count and at most the
		// first 20.
		Assert.True(greske.Count == 0, greske.Count + "\n" + string.Join("\n", greske.Take(20)));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	/// <summary>
	/// Each row gives difficulty, level, enabled operation signs, range, and the expected problem
	/// kinds sorted and joined by spaces. For example, difficulty 3 at level 31 with + and - at
	/// range 4 must show only decimal problems.
	/// </summary>
	[Theory]
	[InlineData(1, 4, "+-x÷", 1, "obicno")]
	[InlineData(1, 6, "+", 1, "obicno umetni")]
	[InlineData(1, 22, "+-", 1, "inverzno obicno umetni")]
	[InlineData(2, 16, "+-", 1, "inverzno obicno sabodu umetni")]
	[InlineData(3, 21, "x÷", 2, "inverzno obicno umetni uporedjivanje")]
	[InlineData(2, 31, "+", 2, "inverzno obicno umetni umetni3 uporedjivanje")]
	[InlineData(3, 31, "+-", 4, "decimalni")]
	public void VrstaZadatkaIdePoTeziniNivouIOperacijama(int tezina, int nivo, string operacije, int opseg, string vrste)
	{
		GeneratorJednacine g = UNivou(tezina, nivo, operacije, opseg);
		HashSet<string> vidjene = new HashSet<string>();
		HashSet<string> znaci = new HashSet<string>();
		// 400 draws are used so that every kind and sign the settings allow has time to appear.
		for(int i = 0; i < 400; i++)
		{
			g.GenerishiJednacinu();
			string[] ekran = Ekran(g);
			vidjene.Add(Vrsta(ekran));
			znaci.UnionWith(Znaci(ekran));
			Assert.Equal("", Provera(g));
		}
		Assert.Equal(vrste, string.Join(" ", vidjene.OrderBy(v => v, StringComparer.Ordinal)));
		// The signs seen across all draws must be exactly the enabled ones; a sign from a disabled
		// operation fails here.
		Assert.Equal(operacije.Select(z => z.ToString()).OrderBy(z => z, StringComparer.Ordinal), znaci.OrderBy(z => z, StringComparer.Ordinal));
		Assert.Equal(0, Motor.BrojGresaka);
	}

	[Fact]
	public void TacanOdgovorIdeNaSlucajnoDugmeALazniSeMesaju()
	{
		GeneratorJednacine g = UNivou(2, 22, "+", 0);
		HashSet<string> rasporedi = new HashSet<string>();
		for(int i = 0; i < 60; i++)
		{
			// Sends four texts through SendMessage; the asserts below show that the last becomes
			// the problem, the first is the right answer and the middle two are wrong ones.
			GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat", new[] { "T", "A", "B", "Z" });
			Assert.Equal("Z", g.Jednacina.text);
			Assert.Equal("T", new[] { g.Rez1, g.Rez2, g.Rez3 }[Pomoc.TacanPozicija()].text);
			// The rez11, rez22 and rez33 texts must repeat Rez1 to Rez3 in the same order.
			Assert.Equal(g.Rez1.text + g.Rez2.text + g.Rez3.text, g.rez11.text + g.rez22.text + g.rez33.text);
			rasporedi.Add(g.Rez1.text + g.Rez2.text + g.Rez3.text);
		}
		// After 60 rounds all six orders of T, A and B must have appeared, so both the right slot
		// and the order of the wrong answers vary.
		Assert.Equal(new[] { "ABT", "ATB", "BAT", "BTA", "TAB", "TBA" }, rasporedi.OrderBy(r => r, StringComparer.Ordinal));
	}

	/// <summary>
	/// Writes the difficulty, an unlocked limit of 60 and the settings for each operation, then
	/// taps from the start screen through the map into the level and waits 6 seconds.
	/// </summary>
	static GeneratorJednacine UNivou(int tezina, int nivo, string operacije, int opseg)
	{
		Pomoc.DoMenija();
		PlayerPrefs.SetInt("Tezina", tezina);
		PlayerPrefs.SetInt("OtkljucanoDo" + tezina, 60);
		for(int i = 0; i < 4; i++)
		{
			// The index i picks a sign in +, -, x, ÷, in the same order as Operacije, so "+-"
			// turns on Sabiranje and Oduzimanje and deletes the other two keys.
			if(operacije.Contains("+-x÷"[i]))
			{
				PlayerPrefs.SetString(Operacije[i], "a");
			}
			else
			{
				PlayerPrefs.DeleteKey(Operacije[i]);
			}
			// Multiplication and division take at most range 2; with opseg 4, Sabiranje and
			// Oduzimanje get 4 while Mnozenje and Deljenje get 2.
			PlayerPrefs.SetInt(Operacije[i] + "Opcija", i < 2 ? opseg : Math.Min(opseg, 2));
		}
		Pomoc.Izvrsi("tap PlayDugme", "tap MatNextDugme", "tap Level" + nivo, "wait 6");
		return Pomoc.Nadji("GeneratorJednacine").GetComponent<GeneratorJednacine>();
	}

	static string[] Ekran(GeneratorJednacine g)
	{
		return new[] { g.Jednacina.text, g.Rez1.text, g.Rez2.text, g.Rez3.text };
	}

	// Empty when the button the generator names solves the shown problem and the other two do not,
	// nothing shown divides by 0, and the wrong answers for a missing factor lie around the right one.
	static string Provera(GeneratorJednacine g)
	{
		string[] ekran = Ekran(g);
		int tacan = Pomoc.TacanPozicija();
		for(int i = 1; i < 4; i++)
		{
			// Because && binds tighter than ||, the distance check applies only to missing-factor
			// problems. For "? x 3 = 12" with answers 4, 7 and 9 and the right answer in slot 0, 7
			// is 3 away and passes, while 9 is 5 away and fails.
			if(Resava(ekran[0], ekran[i]) != (i - 1 == tacan) || ekran[i].EndsWith(" ÷ 0")
				|| (ekran[0].Contains(" x ?") || ekran[0].StartsWith("? x")) && Math.Abs(int.Parse(ekran[i]) - int.Parse(ekran[tacan + 1])) > 4)
			{
				return string.Join(" | ", ekran) + " (tacan " + (tacan + 1) + ")";
			}
		}
		return "";
	}

	static bool Resava(string zadatak, string odgovor)
	{
		// The answer goes into the ? before splitting at "=". Without an "=", the problem's value
		// is compared to the answer's own value.
		string[] strane = zadatak.Replace("?", odgovor).Split('=');
		decimal? levo = Vrednost(strane[0]);
		// When the left side divides by 0, levo is null, so no answer counts as solving the
		// problem.
		return levo != null && levo == Vrednost(strane.Length > 1 ? strane[1] : odgovor);
	}

	static decimal? Vrednost(string izraz)
	{
		// Tokens alternate between numbers and signs and are applied left to right without
		// precedence, so "2 + 3 x 4" gives 20.
		string[] d = izraz.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Numbers are parsed with the current culture, so decimal texts must use that culture's
		// separator.
		decimal v = decimal.Parse(d[0], CultureInfo.CurrentCulture);
		for(int i = 1; i < d.Length; i += 2)
		{
			decimal b = decimal.Parse(d[i + 1], CultureInfo.CurrentCulture);
			if(d[i] == "÷" && b == 0)
			{
				return null;
			}
			v = d[i] == "+" ? v + b : d[i] == "-" ? v - b : d[i] == "x" ? v * b : v / b;
		}
		return v;
	}

	static IEnumerable<string> Znaci(string[] ekran)
	{
		// Only tokens of exactly one character count, so a minus written against a number, as in
		// "-3", is not taken as a sign.
		return ekran.SelectMany(t => t.Split(' ')).Where(t => t.Length == 1 && "+-x÷".Contains(t));
	}

	/// <summary>
	/// The order of the checks matters: a decimal separator anywhere wins first, then a ? in the
	/// problem, then a problem with no space, then an answer that contains a space.
	/// </summary>
	static string Vrsta(string[] ekran)
	{
		string z = ekran[0];
		if(ekran.Any(t => t.Contains('.') || t.Contains(',')))
		{
			return "decimalni";
		}
		if(z.Contains('?'))
		{
			// Two or more plus signs around the ? mean three addends, so the kind is umetni3.
			return z.Split('+').Length > 2 ? "umetni3" : "umetni";
		}
		if(!z.Contains(' '))
		{
			return "inverzno";
		}
		if(ekran[1].Contains(' '))
		{
			return "uporedjivanje";
		}
		// Only a minus with spaces on both sides counts, so a negative number alone does not make
		// the kind sabodu.
		return z.Contains('+') && z.Contains(" - ") ? "sabodu" : "obicno";
	}
}
