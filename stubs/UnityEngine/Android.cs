// Stand-in for Unity's engine: AndroidJavaClass/AndroidJavaObject as the Android activity (ads, rating, store, analytics host).
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AndroidJavaClass : IDisposable {
		public AndroidJavaClass(string className) { }

		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() { return new T(); }
		public void Dispose() { }
	}

	public class AndroidJavaObject : IDisposable {
		// What the activity answers instead: no network, no video, a video stopped before its end.
		public static bool BezInterneta, BezVidea, PrekinutVideo;

		internal static readonly List<(string metod, string poruka)> odgovori = new List<(string, string)>();

		// The store answers unpaid: Kupi and VratiKupovinu are printed and never answered, so no purchase is ever reported.
		public void Call(string methodName, params object[] args) {
			Motor.Ispisi("host: " + methodName + "(" + string.Join(", ", args) + ")");
			if (methodName == "ProveriNet") odgovori.Add(("ProverioInternet", BezInterneta ? "nemanet" : "imanet"));
			else if (methodName == "ProveriReklame") odgovori.Add(("ProverioReklame", BezVidea ? "nemavideo" : "imavideo"));
			else if (methodName == "PustiReklame") odgovori.Add((PrekinutVideo ? "PrekinuoReklame" : "OdgledaoReklame", ""));
		}

		public void Dispose() { }

		// The answers given during the last frame reach VideoReklame now.
		internal static void Odgovori() {
			var sada = odgovori.ToArray();
			odgovori.Clear();
			foreach (var (metod, poruka) in sada)
				GameObject.Find("VideoReklame")?.SendMessage(metod, poruka);
		}
	}
}
