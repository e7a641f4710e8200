// Stands in for the ArabicSupport library's ArabicFixer: shapes Arabic letters and puts each line in display order.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ArabicSupport
{
	public class ArabicFixer
	{
		// Number of forms of U+0621..U+064A in Presentation Forms-B, in their order there from U+FE80:
		// 0 none, 1 isolated only, 2 isolated/final (joins only to the right), 4 isolated/final/initial/medial.
		const string Oblici = "12222424244444222244444444" + "000000" + "4444444" + "224";
		const string Alefi = "\u0622\u0623\u0625\u0627";
		const string Zagrade = "()[]{}<>";

		public static string Fix(string str)
		{
			return Fix(str, false, false);
		}

		public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
		{
			StringBuilder b = new StringBuilder();
			foreach (char c in str)
			{
				if (!showTashkeel && Tashkil(c)) continue;
				b.Append(useHinduNumbers && c >= '0' && c <= '9' ? (char)(c - '0' + 0x660) : c);
			}
			string[] redovi = Oblikuj(b.ToString()).Split('\n');
			for (int i = 0; i < redovi.Length; i++)
			{
				string red = redovi[i];
				bool cr = red.EndsWith("\r");
				redovi[i] = Poredaj(cr ? red.Substring(0, red.Length - 1) : red) + (cr ? "\r" : "");
			}
			return string.Join("\n", redovi);
		}

		static bool Tashkil(char c)
		{
			return (c >= '\u064B' && c <= '\u065F') || c == '\u0670';
		}

		static int Broj(char c)
		{
			return c >= '\u0621' && c <= '\u064A' ? Oblici[c - 0x621] - '0' : 0;
		}

		// Joins to the letter after it (on its left) / to the letter before it (on its right).
		static bool SpajaSledeci(char c)
		{
			return Broj(c) == 4 || c == '\u0640';
		}

		static bool SpajaPrethodni(char c)
		{
			return Broj(c) >= 2 || c == '\u0640';
		}

		static string Oblikuj(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (Broj(c) == 0) { b.Append(c); continue; }
				int p = i - 1;
				while (p >= 0 && Tashkil(s[p])) p--;
				int n = i + 1;
				while (n < s.Length && Tashkil(s[n])) n++;
				bool prethodni = p >= 0 && SpajaSledeci(s[p]) && SpajaPrethodni(c);
				if (c == '\u0644' && n < s.Length && Alefi.IndexOf(s[n]) >= 0)
				{
					// lam-alef ligature, isolated or final; marks between them follow it
					b.Append((char)(0xFEF5 + 2 * Alefi.IndexOf(s[n]) + (prethodni ? 1 : 0)));
					b.Append(s, i + 1, n - i - 1);
					i = n;
					continue;
				}
				bool sledeci = n < s.Length && SpajaSledeci(c) && SpajaPrethodni(s[n]);
				int pocetak = 0xFE80;
				for (int x = 0x621; x < c; x++) pocetak += Broj((char)x);
				b.Append((char)(pocetak + (prethodni ? (sledeci ? 3 : 1) : (sledeci ? 2 : 0))));
			}
			return b.ToString();
		}

		static bool Arapsko(char c)
		{
			return (c >= '\u0600' && c <= '\u06FF') || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFC');
		}

		// Right-to-left line in left-to-right display order: runs of Latin text and of digits keep their order.
		static string Poredaj(string red)
		{
			// units: a character with the marks that follow it
			List<string> j = new List<string>();
			foreach (char c in red)
			{
				if (j.Count > 0 && char.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark) j[j.Count - 1] += c;
				else j.Add(c.ToString());
			}
			// classes: R Arabic, L Latin (and digits after Latin), E digits, N neutral
			char[] k = new char[j.Count];
			char jaki = 'R';
			bool imaR = false;
			for (int i = 0; i < j.Count; i++)
			{
				char c = j[i][0];
				if (char.IsDigit(c)) k[i] = jaki == 'L' ? 'L' : 'E';
				else if (Arapsko(c)) { k[i] = jaki = 'R'; imaR = true; }
				else if (char.IsLetter(c)) k[i] = jaki = 'L';
				else k[i] = 'N';
			}
			if (!imaR) return red;
			// neutrals: Latin between Latin, a single separator between digits stays with them, else right-to-left
			for (int i = 0; i < j.Count; i++)
			{
				if (k[i] != 'N') continue;
				int p = i;
				while (p < j.Count && k[p] == 'N') p++;
				char levo = i > 0 ? k[i - 1] : 'R', desno = p < j.Count ? k[p] : 'R';
				char klasa = levo == 'L' && desno == 'L' ? 'L' : levo == 'E' && desno == 'E' && p - i == 1 && j[i] != " " ? 'E' : 'R';
				for (; i < p; i++) k[i] = klasa;
			}
			StringBuilder b = new StringBuilder();
			for (int i = j.Count - 1; i >= 0; )
			{
				if (k[i] == 'R')
				{
					int z = Zagrade.IndexOf(j[i][0]);
					b.Append(z >= 0 ? Zagrade[z ^ 1] + j[i].Substring(1) : j[i]);
					i--;
					continue;
				}
				int p = i;
				while (p > 0 && k[p - 1] == k[i]) p--;
				for (int x = p; x <= i; x++) b.Append(j[x]);
				i = p - 1;
			}
			return b.ToString();
		}
	}
}
