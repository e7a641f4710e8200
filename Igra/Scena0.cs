using UnityEngine;

/// <summary>
/// Scene 0, loading: the kept sound holder and host bridge, the fake loading bar and its continue button.
/// </summary>
static class Scena0 {

	public static void Gradi()
	{
		Camera kamera = Alati.Kamera();

		// Sounds: sixteen effects, nine voice lines per language, one boss line per voice id
		GameObject holder = Alati.Objekat("HolderZvuci");
		SkriptaZvuci1 zvuci = Alati.Dodaj<SkriptaZvuci1>(holder);
		zvuci.Zvuci = Zvuci(holder, "Zvuk", 16);
		zvuci.EngleskiGovor = Zvuci(holder, "EngleskiGovor", 9);
		zvuci.NemackiGovor = Zvuci(holder, "NemackiGovor", 9);
		zvuci.SpanskiGovor = Zvuci(holder, "SpanskiGovor", 9);
		zvuci.FrancuskiGovor = Zvuci(holder, "FrancuskiGovor", 9);
		zvuci.ItalijanskiGovor = Zvuci(holder, "ItalijanskiGovor", 9);
		zvuci.PortugalskiGovor = Zvuci(holder, "PortugalskiGovor", 9);
		zvuci.RuskiGovor = Zvuci(holder, "RuskiGovor", 9);
		zvuci.TurskiGovor = Zvuci(holder, "TurskiGovor", 9);
		zvuci.DanskiGovor = Zvuci(holder, "DanskiGovor", 9);
		zvuci.ArapskiGovor = Zvuci(holder, "ArapskiGovor", 9);
		zvuci.GrckiGovor = Zvuci(holder, "GrckiGovor", 9);
		zvuci.IndoneziaGovor = Zvuci(holder, "IndoneziaGovor", 9);
		zvuci.PoljskiGovor = Zvuci(holder, "PoljskiGovor", 9);
		zvuci.ThaiGovor = Zvuci(holder, "ThaiGovor", 9);
		zvuci.BossGovor = Zvuci(holder, "BossGovor", 14);

		VideoReklame reklame = Alati.Dodaj<VideoReklame>(Alati.Objekat("VideoReklame"));
		Alati.Dodaj<Slikanje>(Alati.Objekat("Slikanje"));

		// Loader: the bar's head runs from x 0 to 4.69, then the button replaces the chickens
		GameObject loader = Alati.Objekat("Loader");
		FakeLoader fl = Alati.Dodaj<FakeLoader>(loader);
		Alati.Dodaj<UcitajPrvuScenu>(loader);
		fl.HudCamera = kamera;
		fl.communication = reklame;
		fl.heli = Alati.Objekat("Helikopter", Alati.Objekat("Traka", loader, -2.35f, -1), 0, 0).transform;
		fl.chickensObjects = Alati.Objekat("Kokoske", loader, 0, 1);
		fl.buttonObject = Alati.Dugme("ContinueDugme", loader, 0, -3);
		fl.buttonObject.SetActive(false);
	}

	static AudioSource[] Zvuci(GameObject holder, string ime, int broj)
	{
		AudioSource[] niz = new AudioSource[broj];
		for(int i = 0; i < broj; i++)
		{
			niz[i] = Alati.Zvuk(ime + i, holder);
		}
		return niz;
	}
}
