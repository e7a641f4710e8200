using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine state is global: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a fresh launch of the game: no saved preferences, the scripts' statics as
/// loaded, the host answering yes, and scene 0 built by the start.
/// </summary>
static class Pomoc {

	// A type initializer runs once per process: the statics as first loaded, put back at each launch.
	static Dictionary<FieldInfo, object> pocetne;

	static object Kopija(object v)
	{
		return v is Array a ? a.Clone() : v;
	}

	public static void NovaIgra(int seme = 1)
	{
		Motor.Resetuj();
		if(pocetne == null)
		{
			pocetne = typeof(KontrolaSve).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				.ToDictionary(f => f, f => Kopija(f.GetValue(null)));
		}
		foreach(var p in pocetne)
		{
			p.Key.SetValue(null, Kopija(p.Value));
		}
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "IgraTestovi");
		PlayerPrefs.DeleteAll();
		AndroidJavaObject.BezInterneta = AndroidJavaObject.BezVidea = AndroidJavaObject.PrekinutVideo = false;
		UnityEngine.Random.InitState(seme);
		Program.Pokreni();
	}

	/// <summary>
	/// Runs typed commands as the start does and gives back all they printed.
	/// </summary>
	public static string Izvrsi(params string[] komande)
	{
		return string.Join("\n", komande.Select(Program.Izvrsi));
	}

	/// <summary>
	/// From a fresh launch through the loading screen into the menu's home screen.
	/// </summary>
	public static string DoMenija()
	{
		NovaIgra();
		return Izvrsi("wait 6", "tap ContinueDugme");
	}

	/// <summary>
	/// From a fresh launch with the levels open on the default difficulty, through the map and
	/// the clouds into that level.
	/// </summary>
	public static string DoNivoa(int nivo)
	{
		DoMenija();
		PlayerPrefs.SetInt("OtkljucanoDo2", 60);
		return Izvrsi("tap PlayDugme", "tap MatNextDugme", "tap Level" + nivo, "wait 3");
	}

	public static readonly string[] Dugmad = { "DugmeLevo", "DugmeSredina", "DugmeDesno" };

	/// <summary>
	/// The index in Dugmad of the button that holds the right answer to the shown problem.
	/// </summary>
	public static int TacanPozicija()
	{
		GeneratorJednacine g = Nadji("GeneratorJednacine").GetComponent<GeneratorJednacine>();
		return (int)typeof(GeneratorJednacine).GetField("TacanPozicija", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(g);
	}

	/// <summary>
	/// An object of that name, active or not.
	/// </summary>
	public static GameObject Objekat(string ime)
	{
		return Motor.Objekti.First(go => go.name == ime);
	}

	public static GameObject Nadji(string ime)
	{
		return GameObject.Find(ime);
	}
}
