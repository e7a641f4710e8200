/*
 * Runs the game without the engine's own loop. It reads three host flags from the environment,
 * registers the scene builders with Motor and loads scene 0. It then turns each typed line into
 * simulated pointer or key input, frames and waiting time. After every command it prints Motor's
 * pending messages followed by a text picture of the screen: the scene, the time, the visible
 * buttons and every active text. Tap and drag targets are found by object name among
 * Motor.Objekti.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: builds the scenes in the engine's place and runs the frame loop on typed commands.
/// </summary>
public static class Program {

	static bool izasao;

	public static void Main()
	{
		// The three flags are read once, before any scene is built. Only the exact value "1" turns
		// a flag on.
		AndroidJavaObject.BezInterneta = Environment.GetEnvironmentVariable("IGRA_BEZ_INTERNETA") == "1";
		AndroidJavaObject.BezVidea = Environment.GetEnvironmentVariable("IGRA_BEZ_VIDEA") == "1";
		AndroidJavaObject.PrekinutVideo = Environment.GetEnvironmentVariable("IGRA_PREKINUT_VIDEO") == "1";
		Pokreni();
		Console.WriteLine(Ispis());
		string red;
		// The loop ends when the quit command sets Motor.Kraj or when input runs out. Lines that
		// are only whitespace print nothing.
		while(!Motor.Kraj && (red = Console.ReadLine()) != null)
		{
			if(red.Trim() != "")
			{
				Console.WriteLine(Izvrsi(red));
			}
		}
		// izasao keeps Motor.Izlazak from running a second time after quit has already called it.
		if(!izasao)
		{
			Motor.Izlazak();
		}
	}

	public static void Pokreni()
	{
		// A scene number outside 0 to 3 builds nothing.
		Motor.GradiScenu = n => {
			switch(n)
			{
			case 0: Scena0.Gradi(); break;
			case 1: Scena1.Gradi(); break;
			case 2: Scena2.Gradi(); break;
			case 3: Scena3.Gradi(); break;
			}
		};
		Motor.UcitajScenu(0);
	}

	public static string Izvrsi(string red)
	{
		string[] delovi = red.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string komanda = delovi.Length > 0 ? delovi[0] : "";
		KeyCode taster;
		// A command runs only when its word count matches. Anything else falls through to the
		// unknown-command message, including a key name that KeyCode does not know.
		if(komanda == "tap" && delovi.Length == 2)
		{
			Vuci(delovi[1], 0);
		}
		else if(komanda == "drag" && delovi.Length == 3)
		{
			// The distance is parsed with the invariant culture, so the decimal separator is
			// always a dot, as in "drag Slider -2.5".
			Vuci(delovi[1], float.Parse(delovi[2], CultureInfo.InvariantCulture));
		}
		else if(komanda == "key" && delovi.Length == 2 && Enum.TryParse(delovi[1], out taster))
		{
			Input.PustiTaster(taster);
			Motor.Kadar();
			Motor.Cekaj(1);
		}
		else if(komanda == "wait" && delovi.Length == 2)
		{
			Motor.Cekaj(float.Parse(delovi[1], CultureInfo.InvariantCulture));
		}
		else if(komanda == "pause" || komanda == "resume")
		{
			Motor.Pauza(komanda == "pause");
			Motor.Kadar();
		}
		else if(komanda == "quit")
		{
			Motor.Izlazak();
			izasao = true;
			Motor.Kraj = true;
		}
		else
		{
			Motor.Ispisi("nepoznata komanda: " + red);
		}
		// Every command, known or not, ends by returning the messages and the screen as built by
		// Ispis.
		return Ispis();
	}

	// Press on the object, move the pointer dx world units to the right (a tap when 0), release, then 1 s.
	static void Vuci(string ime, float dx)
	{
		GameObject cilj = Nadji(ime);
		if(cilj == null)
		{
			Motor.Ispisi("nema: " + ime);
			return;
		}
		Vector3 pocetak = cilj.transform.position;
		Input.Pokazivac(Camera.main.WorldToScreenPoint(pocetak), true);
		Motor.Kadar();
		Vector3 kraj = Camera.main.WorldToScreenPoint(pocetak + new Vector3(dx, 0, 0));
		if(dx != 0)
		{
			// With dx 1.2 the pointer moves in twelve steps of 0.1 world units, one frame each.
			// Step 12 lands exactly on kraj, where the release then happens.
			for(int i = 1; i <= 12; i++)
			{
				Input.Pokazivac(Camera.main.WorldToScreenPoint(pocetak + new Vector3(dx * i / 12, 0, 0)), true);
				Motor.Kadar();
			}
		}
		Input.Pokazivac(kraj, false);
		Motor.Kadar();
		Motor.Cekaj(1);
	}

	/// <summary>
	/// Among active objects with the given name, the first one with an enabled Collider wins.
	/// Failing that, the first active one is returned, or null if there is none.
	/// </summary>
	static GameObject Nadji(string ime)
	{
		GameObject nadjen = null;
		foreach(GameObject go in Motor.Objekti)
		{
			if(go.name == ime && go.activeInHierarchy)
			{
				if(ImaCollider(go))
				{
					return go;
				}
				if(nadjen == null)
				{
					nadjen = go;
				}
			}
		}
		return nadjen;
	}

	static bool ImaCollider(GameObject go)
	{
		Collider c = go.GetComponent<Collider>();
		return c != null && c.enabled;
	}

	static string Ispis()
	{
		List<string> redovi = Motor.Isprazni();
		redovi.Add(Ekran());
		return string.Join("\n", redovi);
	}

	public static string Ekran()
	{
		List<string> redovi = new List<string>();
		// The time is printed with two decimals and a dot, for example "scena 1, vreme 3.50".
		redovi.Add("scena " + Application.loadedLevel + ", vreme " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
		string dugmici = "buttons:";
		Camera kamera = Camera.main;
		foreach(GameObject go in Motor.Objekti)
		{
			if(kamera != null && go.activeInHierarchy && ImaCollider(go))
			{
				Vector3 tacka = kamera.WorldToScreenPoint(go.transform.position);
				// Screen bounds are inclusive. A button whose point falls outside them is left
				// out, and no buttons are listed when there is no main camera.
				if(tacka.x >= 0 && tacka.x <= Screen.width && tacka.y >= 0 && tacka.y <= Screen.height)
				{
					dugmici += " " + go.name;
				}
			}
		}
		redovi.Add(dugmici);
		foreach(GameObject go in Motor.Objekti)
		{
			TextMesh tekst = go.GetComponent<TextMesh>();
			if(tekst != null && go.activeInHierarchy)
			{
				Transform roditelj = go.transform.parent;
				// Texts are printed as parent/name, followed by the text with line breaks turned
				// into spaces. A null text prints as empty, and no Collider is needed here.
				string ime = roditelj != null ? roditelj.name + "/" + go.name : go.name;
				redovi.Add(ime + ": " + (tekst.text ?? "").Replace("\n", " "));
			}
		}
		return string.Join("\n", redovi);
	}
}
