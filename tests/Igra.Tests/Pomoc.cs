using System;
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

	public static void NovaIgra(int seme = 1)
	{
		Motor.Resetuj();
		foreach(Type t in typeof(KontrolaSve).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
		{
			foreach(FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
			{
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			}
			t.TypeInitializer?.Invoke(null, null);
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

	public static GameObject Nadji(string ime)
	{
		return GameObject.Find(ime);
	}
}
