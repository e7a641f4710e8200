using UnityEngine;

/// <summary>
/// Scene 2, between the menu and a level: the clouds, whose Medjuscena loads scene 3 after a second.
/// </summary>
static class Scena2 {

	public static void Gradi()
	{
		Alati.Kamera();
		GameObject oblaci = Alati.Objekat("oblaci");
		Alati.Dodaj<Medjuscena>(oblaci).MojAnimator = Alati.Dodaj<Animator>(oblaci);
	}
}
