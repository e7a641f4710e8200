// Stand-in for Unity's engine: PlayerPrefs, Resources, TextAsset, Application and SystemInfo.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	// Kept in PlayerPrefs.txt under persistentDataPath, one key a line: type, key and value, escaped.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> kljucevi = new Dictionary<string, object>();
		static string ucitanIz;

		static string Datoteka { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Kljucevi {
			get {
				if (ucitanIz == Datoteka) return kljucevi;
				ucitanIz = Datoteka;
				kljucevi.Clear();
				if (File.Exists(Datoteka))
					foreach (string red in File.ReadAllLines(Datoteka)) {
						string[] d = red.Split(' ');
						if (d.Length != 3) continue;
						string vrednost = Uri.UnescapeDataString(d[2]);
						kljucevi[Uri.UnescapeDataString(d[1])] = d[0] == "i" ? int.Parse(vrednost) : (object)vrednost;
					}
				return kljucevi;
			}
		}

		public static int GetInt(string kljuc, int podrazumevano = 0) {
			return Kljucevi.TryGetValue(kljuc, out object v) && v is int i ? i : podrazumevano;
		}

		public static string GetString(string kljuc, string podrazumevano = "") {
			return Kljucevi.TryGetValue(kljuc, out object v) && v is string s ? s : podrazumevano;
		}

		public static void SetInt(string kljuc, int vrednost) { Kljucevi[kljuc] = vrednost; }
		public static void SetString(string kljuc, string vrednost) { Kljucevi[kljuc] = vrednost; }
		public static bool HasKey(string kljuc) { return Kljucevi.ContainsKey(kljuc); }
		public static void DeleteKey(string kljuc) { Kljucevi.Remove(kljuc); }
		public static void DeleteAll() { Kljucevi.Clear(); }

		public static void Save() {
			List<string> redovi = new List<string>();
			foreach (KeyValuePair<string, object> k in Kljucevi)
				redovi.Add((k.Value is int ? "i " : "s ") + Uri.EscapeDataString(k.Key) + " " + Uri.EscapeDataString(k.Value.ToString()));
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(Datoteka, redovi);
		}
	}

	public class TextAsset : Object {
		public TextAsset(string text) { this.text = text; }

		public string text { get; }
		public override string ToString() { return text; }
	}

	// Loads from Resources/ beside the program: .xml and .txt as TextAsset, .png as Texture2D.
	public static class Resources {
		public static Object Load(string put) {
			string osnova = Path.Combine(AppContext.BaseDirectory, "Resources", put);
			foreach (string nastavak in new[] { ".xml", ".txt" })
				if (File.Exists(osnova + nastavak)) return new TextAsset(File.ReadAllText(osnova + nastavak)) { name = Path.GetFileName(put) };
			if (File.Exists(osnova + ".png")) return new Texture2D { name = Path.GetFileName(put) };
			return null;
		}

		/// <summary>
		/// Does nothing here and returns void, while Unity unloads assets nothing references and
		/// returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	public static class Application {
		// The renderer's stand-in writes this blank 1x1 picture for every screenshot.
		static readonly byte[] praznaSlika = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg==");

		public static int loadedLevel { get; internal set; }
		public static int targetFrameRate { get; set; }
		public static string persistentDataPath { get; set; } = Environment.GetEnvironmentVariable("IGRA_PODACI") is string p && p != ""
			? p : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "Igra");

		// Takes effect at the end of the frame.
		public static void LoadLevel(int n) { Motor.ucitaj = n; }
		public static void Quit() { Motor.Kraj = true; }
		/// <summary>
		/// Only prints the address through Motor.Ispisi, where Unity opens it in the system
		/// browser.
		/// </summary>
		public static void OpenURL(string url) { Motor.Ispisi("url: " + url); }

		public static void CaptureScreenshot(string put, int uvecanje = 0) {
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(put)));
			// The size factor uvecanje is ignored here; Unity renders the capture that many times
			// larger.
			File.WriteAllBytes(put, praznaSlika);
		}
	}

	public static class SystemInfo {
		/// <summary>
		/// Fixed at 2048 here; Unity reports the device's memory in megabytes.
		/// </summary>
		public static int systemMemorySize { get { return 2048; } }
	}
}
