// Stand-in for Unity's engine: the frame loop, the scripts' lifecycle, coroutines, scene loading, Time and Debug.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Motor {
		public static Action<int> GradiScenu;
		public static int BrojGresaka;
		public static bool Kraj;

		internal static readonly List<GameObject> objekti = new List<GameObject>();
		internal static readonly List<Object> zaBrisanje = new List<Object>();
		internal static int kadar, ucitaj = -1;
		static readonly List<string> ispis = new List<string>();
		static readonly List<Korutina> korutine = new List<Korutina>();
		static readonly Dictionary<(Type, string, int), MethodInfo> metodi = new Dictionary<(Type, string, int), MethodInfo>();
		static bool gradnja;

		class Korutina {
			public MonoBehaviour vlasnik;
			public string ime;
			public IEnumerator telo;
			public double budi;
			public int kadar;
			public bool gotova;
		}

		internal static double Vreme { get { return kadar / 60.0; } }

		public static IEnumerable<GameObject> Objekti { get { return objekti.ToArray(); } }

		public static void Ispisi(string red) { ispis.Add(red); }

		public static List<string> Isprazni() {
			List<string> redovi = new List<string>(ispis);
			ispis.Clear();
			return redovi;
		}

		public static void UcitajScenu(int n) {
			GameObject[] stari = objekti.Where(go => !Sacuvan(go)).ToArray();
			foreach (GameObject go in stari)
				foreach (MonoBehaviour b in Svoja(go)) Ugasi(b);
			foreach (GameObject go in stari) Ukloni(go);
			Application.loadedLevel = n;
			gradnja = true;
			try { GradiScenu?.Invoke(n); }
			finally { gradnja = false; }
			foreach (GameObject go in objekti.ToArray())
				foreach (MonoBehaviour b in Svoja(go)) Osvezi(b);
		}

		public static void Kadar() {
			kadar++;
			Input.NoviKadar();
			AndroidJavaObject.Odgovori();
			// What a script switches on during this frame gets its Start and Update from the next one.
			MonoBehaviour[] zivi = Sva().Where(b => b.omogucen).ToArray();
			foreach (MonoBehaviour b in zivi)
				if (b.omogucen && !b.startovan) Startuj(b);
			foreach (MonoBehaviour b in zivi) {
				if (!b.omogucen) continue;
				if (!b.startovan) Startuj(b);
				if (b.omogucen) Zovi(b, "Update");
			}
			foreach (Korutina k in korutine.ToArray())
				if (!k.gotova && k.kadar < kadar && Vreme >= k.budi - 1e-6) Korak(k);
			while (zaBrisanje.Count > 0) {
				Object o = zaBrisanje[0];
				zaBrisanje.RemoveAt(0);
				Unisti(o);
			}
			if (ucitaj >= 0) {
				int n = ucitaj;
				ucitaj = -1;
				UcitajScenu(n);
			}
		}

		public static void Cekaj(float sekunde) {
			double cilj = Vreme + sekunde - 1e-6;
			while (Vreme < cilj && !Kraj) Kadar();
		}

		public static void Pauza(bool pauza) {
			foreach (MonoBehaviour b in Sva())
				if (b.probudjen && b.gameObject.activeInHierarchy) Zovi(b, "OnApplicationPause", pauza);
		}

		public static void Izlazak() {
			foreach (MonoBehaviour b in Sva())
				if (b.probudjen && b.gameObject.activeInHierarchy) Zovi(b, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		public static void Resetuj() {
			foreach (GameObject go in objekti.ToArray()) Ukloni(go);
			korutine.Clear();
			zaBrisanje.Clear();
			ispis.Clear();
			BrojGresaka = 0;
			Kraj = false;
			kadar = 0;
			ucitaj = -1;
			Application.loadedLevel = 0;
			Input.Resetuj();
			AndroidJavaObject.odgovori.Clear();
		}

		// Awake on first activation, then OnEnable/OnDisable as the behaviour becomes live or not;
		// an object leaving the hierarchy's active part loses its coroutines.
		internal static void Osvezi(GameObject go) {
			if (gradnja) return;
			foreach (MonoBehaviour b in Podstablo(go)) Osvezi(b);
		}

		internal static void Osvezi(MonoBehaviour b) {
			if (gradnja || b.unisten) return;
			bool budi = !b.probudjen && b.gameObject.activeInHierarchy;
			if (budi) {
				b.probudjen = true;
				Zovi(b, "Awake");
			}
			if (!b.probudjen) return;
			bool aktivan = b.gameObject.activeInHierarchy;
			if (aktivan && b.enabled && !b.omogucen) {
				b.omogucen = true;
				Zovi(b, "OnEnable");
			}
			else if (!aktivan || !b.enabled) {
				Ugasi(b);
				if (!aktivan) Stani(b);
			}
			// As in Unity, an object's start brings OnApplicationPause(false) after its Awake.
			if (budi) Zovi(b, "OnApplicationPause", false);
		}

		/// <summary>
		/// Nothing in this stub calls OnDestroy, unlike Unity, which sends it to each awakened
		/// script of a destroyed object; here such scripts get only OnDisable.
		/// </summary>
		internal static void Unisti(Object o) {
			if (o == null) return;
			if (o is GameObject go) {
				foreach (MonoBehaviour b in Podstablo(go)) Ugasi(b);
				Ukloni(go);
				return;
			}
			if (o is Component k) {
				k.go.komponente.Remove(k);
				if (k is MonoBehaviour b) {
					Ugasi(b);
					Stani(b);
				}
			}
			o.unisten = true;
		}

		// Finds a method by name and parameter count, private ones and those of base classes too.
		internal static MethodInfo Metod(Type tip, string ime, int brojParametara) {
			if (metodi.TryGetValue((tip, ime, brojParametara), out MethodInfo m)) return m;
			for (Type t = tip; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == ime && x.GetParameters().Length == brojParametara);
			return metodi[(tip, ime, brojParametara)] = m;
		}

		internal static object Zovi(MonoBehaviour b, string ime, params object[] argumenti) {
			MethodInfo m = Metod(b.GetType(), ime, argumenti.Length);
			return m == null ? null : Zovi(b, m, argumenti);
		}

		// A script's exception is printed and counted, and the frame goes on.
		internal static object Zovi(MonoBehaviour b, MethodInfo m, object[] argumenti) {
			try { return m.Invoke(b, argumenti); }
			catch (Exception e) {
				Greska(b.GetType().Name, m.Name, e is TargetInvocationException t ? t.InnerException : e);
				return null;
			}
		}

		internal static void Greska(string red) {
			BrojGresaka++;
			Ispisi(red);
		}

		static void Greska(string tip, string metod, Exception e) { Greska("greska: " + tip + "." + metod + ": " + e.Message); }

		internal static void Pokreni(MonoBehaviour b, IEnumerator telo, string ime) {
			if (telo == null) return;
			if (!b.gameObject.activeInHierarchy) {
				Greska("greska: " + b.GetType().Name + ".StartCoroutine: " + b.name + " is inactive");
				return;
			}
			Korutina k = new Korutina { vlasnik = b, ime = ime, telo = telo };
			korutine.Add(k);
			Korak(k);
		}

		internal static void Zaustavi(MonoBehaviour b, string ime) {
			foreach (Korutina k in korutine.Where(k => k.vlasnik == b && k.ime == ime).ToArray()) Skini(k);
		}

		static void Korak(Korutina k) {
			k.kadar = kadar;
			bool dalje = false;
			try { dalje = k.telo.MoveNext(); }
			catch (Exception e) { Greska(k.vlasnik.GetType().Name, k.ime ?? ImeKorutine(k.telo), e); }
			// Any yielded value but WaitForSeconds, a nested IEnumerator included, resumes the
			// coroutine on the next frame, unlike Unity, which runs a yielded IEnumerator as a
			// nested coroutine and waits for it to end.
			if (dalje && !k.gotova) k.budi = k.telo.Current is WaitForSeconds w ? Vreme + w.sekunde : 0;
			else Skini(k);
		}

		static void Skini(Korutina k) {
			k.gotova = true;
			korutine.Remove(k);
		}

		static void Stani(MonoBehaviour b) {
			foreach (Korutina k in korutine.Where(k => k.vlasnik == b).ToArray()) Skini(k);
		}

		// "<Zvezdice>d__5" is the compiler's class for the coroutine method Zvezdice.
		static string ImeKorutine(IEnumerator telo) {
			string ime = telo.GetType().Name;
			int kraj = ime.IndexOf('>');
			return ime.StartsWith("<") && kraj > 0 ? ime.Substring(1, kraj - 1) : ime;
		}

		static void Startuj(MonoBehaviour b) {
			b.startovan = true;
			if (Zovi(b, "Start") is IEnumerator telo) Pokreni(b, telo, null);
		}

		static void Ugasi(MonoBehaviour b) {
			if (!b.omogucen) return;
			b.omogucen = false;
			Zovi(b, "OnDisable");
		}

		// Removes an object and its children without calling them.
		static void Ukloni(GameObject go) {
			if (go.unisten) return;
			foreach (Transform t in go.transform) Ukloni(t.gameObject);
			foreach (Component k in go.komponente) {
				k.unisten = true;
				if (k is MonoBehaviour b) {
					b.omogucen = false;
					Stani(b);
				}
			}
			go.transform.roditelj?.deca.Remove(go.transform);
			objekti.Remove(go);
			go.unisten = true;
		}

		static bool Sacuvan(GameObject go) {
			for (Transform t = go.transform; t != null; t = t.roditelj)
				if (t.gameObject.sacuvan) return true;
			return false;
		}

		static MonoBehaviour[] Svoja(GameObject go) { return go.komponente.OfType<MonoBehaviour>().ToArray(); }

		static MonoBehaviour[] Sva() { return objekti.ToArray().SelectMany(Svoja).ToArray(); }

		static List<MonoBehaviour> Podstablo(GameObject go) {
			List<MonoBehaviour> sva = new List<MonoBehaviour>(Svoja(go));
			foreach (Transform t in go.transform) sva.AddRange(Podstablo(t.gameObject));
			return sva;
		}
	}

	public static class Time {
		public static float time { get { return (float)Motor.Vreme; } }
		/// <summary>
		/// Every frame counts as exactly 1/60 s, unlike Unity, where deltaTime is the measured
		/// length of the last frame.
		/// </summary>
		public static float deltaTime { get { return 1f / 60; } }
		/// <summary>
		/// Frame time here, unlike Unity, where this is real elapsed time, independent of frames
		/// and time scale.
		/// </summary>
		public static float realtimeSinceStartup { get { return time; } }
	}

	public class WaitForSeconds {
		internal readonly float sekunde;

		public WaitForSeconds(float seconds) { sekunde = seconds; }
	}

	public static class Debug {
		/// <summary>
		/// The message goes into the lines Motor.Isprazni hands out, not to a console or log file
		/// as in Unity.
		/// </summary>
		public static void Log(object poruka) { Motor.Ispisi("log: " + poruka); }
	}
}
