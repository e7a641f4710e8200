// Stand-in for Unity's engine: Input, fed by the host one frame ahead, and KeyCode.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Input {
		static Vector3 sledeciPolozaj;
		static bool sledeciPritisak, pritisnut, dole, gore;
		static float pomakX;
		static readonly HashSet<KeyCode> pusteni = new HashSet<KeyCode>(), zaPustiti = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; private set; }

		// The host sets the pointer for the next frame.
		public static void Pokazivac(Vector3 ekran, bool pritisnut) {
			sledeciPolozaj = ekran;
			sledeciPritisak = pritisnut;
		}

		public static void PustiTaster(KeyCode taster) { zaPustiti.Add(taster); }

		public static bool GetMouseButtonDown(int dugme) { return dugme == 0 && dole; }
		public static bool GetMouseButtonUp(int dugme) { return dugme == 0 && gore; }
		public static bool GetMouseButton(int dugme) { return dugme == 0 && pritisnut; }
		public static bool GetKeyUp(KeyCode taster) { return pusteni.Contains(taster); }
		/// <summary>
		/// Any axis but Mouse X gives 0 here, while Unity throws for an axis not set up in its
		/// input settings.
		/// </summary>
		public static float GetAxis(string osa) { return osa == "Mouse X" ? pomakX : 0; }

		internal static void NoviKadar() {
			dole = sledeciPritisak && !pritisnut;
			gore = !sledeciPritisak && pritisnut;
			pritisnut = sledeciPritisak;
			pomakX = (sledeciPolozaj.x - mousePosition.x) * 0.1f;
			mousePosition = sledeciPolozaj;
			pusteni.Clear();
			pusteni.UnionWith(zaPustiti);
			zaPustiti.Clear();
		}

		internal static void Resetuj() {
			sledeciPolozaj = mousePosition = Vector3.zero;
			sledeciPritisak = pritisnut = dole = gore = false;
			pomakX = 0;
			pusteni.Clear();
			zaPustiti.Clear();
		}
	}

	public enum KeyCode { None = 0, Escape = 27, S = 115 }
}
