/*
 * Builds a subtraction comparison task with three parts: a shown difference Umanjenik - Umanjilac,
 * a second pair with the same difference but another minuend, and two pairs whose differences are
 * slightly off. GenerishiOduzimanje picks the level from GeneratorJednacine.TezinaOduzimanje. The
 * level method fills the fields, and PosaljiRezultat sends them as strings to GeneratorJednacine.
 */
using UnityEngine;

public class UporedjivanjeOduzimanje : MonoBehaviour {

	
	private int Umanjilac=0;
	private int Umanjenik=0;
	private int Umanjilac2 = 0;
	private int Umanjenik2 = 0;
	private int Rezultat=0;
	private int Lazni1=0;
	private int Lazni2=0;
	private int fake1;
	private int fake2;
	private int fake3;
	private int fake4;
	private int fakerez1, fakerez2;
	/// <summary>
	/// Must be true when a level method starts so that its while loop runs at least once; each
	/// level sets it back to true afterwards.
	/// </summary>
	private bool Isti = true;

	public bool RandomJe (){
		if (Random.Range (0, 100) < 50) {
			return true;	
		}
		return false;
	}
	
	/// <summary>
	/// Draws a minuend from Rezultat up to 10, 20, 100 or 1000 for tezina 0, 1, 2 or any other
	/// value. This keeps the matching subtrahend from going negative, and Isti is set when the
	/// minuend repeats the original one.
	/// </summary>
	public void GenerishiDruguRazliku(int tezina){
		if(tezina == 0){
			Umanjenik2 = Random.Range(Rezultat,11);
		}
		
		else if (tezina == 1){
			Umanjenik2 = Random.Range(Rezultat,21);
		}
		
		else if(tezina == 2){
			Umanjenik2 = Random.Range(Rezultat,101);
		}
		else
			Umanjenik2 = Random.Range(Rezultat,1001);
		Umanjilac2 = Umanjenik2 - Rezultat;
		
		if(Umanjenik == Umanjenik2){
			Isti = true;
		}
		else
			Isti = false;
	}
	
	public void GenerishiOduzimanje(){


		if(GeneratorJednacine.TezinaOduzimanje == Tezina.Ucenik){
			OduzimanjeNivo1();
		}
		else if(GeneratorJednacine.TezinaOduzimanje == Tezina.Srednji){
			OduzimanjeNivo2();	
		}
		else if(GeneratorJednacine.TezinaOduzimanje == Tezina.Gimnazijalac){
			OduzimanjeNivo3();
		}
		else
			OduzimanjeNivo4();
		
		PosaljiRezultat();
	}
	
	public void OduzimanjeNivo1(){
		// Umanjenik is 4..10 and Umanjilac is 2..Umanjenik-2, so Rezultat is at least 2. Example:
		// 7 - 3 = 4 might pair with 9 - 5, and with Lazni1 = 5 a fake pair could be 8 - 3.
		Umanjenik = Random.Range(4,11);
		Umanjilac = Random.Range(2,Umanjenik - 1);

		Rezultat = Umanjenik-Umanjilac;
		if(RandomJe()){
			Lazni1 = Rezultat+1;
		}
		else{
			Lazni1 = Rezultat-1;
		}
		
		if(RandomJe()){
			Lazni2 = Rezultat+2;
		}
		else{
			Lazni2 = Rezultat-2;
		}
		
		// Each fake pair draws a minuend between its wrong difference and the level's limit, then
		// subtracts that difference from it.
		fake1 = Random.Range(Lazni1, 11);
		fake2 = fake1-Lazni1;
		fake3 = Random.Range(Lazni2, 11);
		fake4 = fake3-Lazni2;

		
		
		// Rezultat is below Umanjenik and the range reaches 10, so another minuend is always
		// available.
		while(Isti){
			GenerishiDruguRazliku(0);
		}
		
		Isti = true;
	}
	
	public void OduzimanjeNivo2(){
		Umanjenik = Random.Range(11,21);
		Umanjilac = Random.Range(5,Umanjenik - 1);
		Rezultat = Umanjenik-Umanjilac;
		
		if(RandomJe()){
			Lazni1 = Rezultat+1;
		}
		else{
			Lazni1 = Rezultat-1;
		}
		
		if(RandomJe()){
			Lazni2 = Rezultat+2;
		}
		else{
			Lazni2 = Rezultat-2;
		}
		fake1 = Random.Range(Lazni1, 21);
		fake2 = fake1-Lazni1;
		fake3 = Random.Range(Lazni2, 21);
		fake4 = fake3-Lazni2;

		while(Isti){
			GenerishiDruguRazliku(1);
		}
		Isti = true;
	}

	public void OduzimanjeNivo3(){
		Umanjenik = Random.Range(30,101);
		// Umanjilac is 7..Umanjenik-13, so Rezultat is at least 13. The first wrong difference is
		// off by 10 and the second by 2.
		Umanjilac = Random.Range(7,Umanjenik - 12);
		
		Rezultat = Umanjenik-Umanjilac;
		
		if(RandomJe()){
			Lazni1 = Rezultat+10;
		}
		else{
			Lazni1 = Rezultat-10;
		}
		if(RandomJe()){
			Lazni2 = Rezultat+2;
		}
		else{
			Lazni2 = Rezultat-2;
		}
		fake1 = Random.Range(Lazni1, 101);
		fake2 = fake1-Lazni1;
		fake3 = Random.Range(Lazni2, 101);
		fake4 = fake3-Lazni2;

		while(Isti){
			GenerishiDruguRazliku(2);
		}
		Isti = true;
	}
	
	public void OduzimanjeNivo4(){
		Umanjenik = Random.Range(110,1001);
		Umanjilac = Random.Range(30,Umanjenik - 30);
		
		Rezultat = Umanjenik-Umanjilac;
		
		if(RandomJe()){
			Lazni1 = Rezultat+10;
		}
		else{
			Lazni1 = Rezultat-10;
		}
		
		if(RandomJe()){
			Lazni2 = Rezultat+20;
		}
		else{
			Lazni2 = Rezultat-20;
		}
		fake1 = Random.Range(Lazni1, 1001);
		fake2 = fake1-Lazni1;
		fake3 = Random.Range(Lazni2, 1001);
		fake4 = fake3-Lazni2;

		
		while(Isti){
			GenerishiDruguRazliku(3);
		}
		
		Isti = true;
	}
	
	public void PosaljiRezultat(){
		string tacan1, netacan1, netacan2, tacan2;
		
		tacan1 = ""+ Umanjenik+" - "+Umanjilac;	
		netacan1 = "" + fake1 + " - " + fake2;	
		netacan2 = "" + fake3 + " - " + fake4;	
		tacan2 = ""+ Umanjenik2 +" - "+ Umanjilac2;
		
		

		
		// Element 0 is the equal-difference pair, elements 1 and 2 are the wrong pairs, and
		// element 3 is the shown pair.
		string[] rezultati = {tacan2, netacan1, netacan2, tacan1};		
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",rezultati);
	}
}
