/*
 * Builds an addition comparison task with three parts: a shown sum PrviSabirak + DrugiSabirak, a
 * second pair with the same total that shares no addend with it, and two pairs whose totals are
 * slightly off. GenerishiSabiranje picks the level from GeneratorJednacine.TezinaSabiranje. The
 * level method fills the fields, and PosaljiRezultat sends them as strings to GeneratorJednacine.
 */
using UnityEngine;

public class UporedjivanjeSabiranje : MonoBehaviour {

	private int PrviSabirak=0;
	private int DrugiSabirak=0;
	private int Rezultat=0;
	private int Lazni1=0;
	private int Lazni2=0;
	private int TreciSabirak;
	private int CetvrtiSabirak;
	private int fake1, fake2, fake3, fake4;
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
	
	public void GenerishiSabiranje(){


		if(GeneratorJednacine.TezinaSabiranje == Tezina.Ucenik){
			SabiranjeNivo1();
		}
		else if(GeneratorJednacine.TezinaSabiranje == Tezina.Srednji){
			SabiranjeNivo2();
		}
		else if(GeneratorJednacine.TezinaSabiranje == Tezina.Gimnazijalac){
			SabiranjeNivo3();
		}
		else
			SabiranjeNivo4();
		
		PosaljiRezultat();
	}
	
	/// <summary>
	/// TreciSabirak is 1..Rezultat-1, so both new addends are at least 1. Isti stays true while
	/// either new addend equals either original one. With 3 + 4, the draw 2 + 5 is kept and 3 + 4
	/// is drawn again.
	/// </summary>
	public void GenerishiDrugiTacanZbir(){
		TreciSabirak = Random.Range(1, Rezultat);
		CetvrtiSabirak = Rezultat-TreciSabirak;
		if(PrviSabirak==TreciSabirak || PrviSabirak ==CetvrtiSabirak || DrugiSabirak ==TreciSabirak || DrugiSabirak ==CetvrtiSabirak){
			Isti = true;			
		}
		else
			Isti = false;
	}
	
	
	public void SabiranjeNivo1(){

		Rezultat = Random.Range(4, 11);
		
		// Rezultat is 4..10 and PrviSabirak is at least 2; DrugiSabirak takes the rest of the
		// total.
		PrviSabirak = Random.Range(2, Rezultat -2);
		DrugiSabirak = Rezultat - PrviSabirak;
		while(Isti){
			GenerishiDrugiTacanZbir();
		}
		
		Isti = true;

		
		if(RandomJe()){
			fakerez1 = Rezultat+1;
		}
		else{
			fakerez1 = Rezultat-1;
		}
		
		if(RandomJe()){
			fakerez2 = Rezultat+2;
		}
		else{
			fakerez2 = Rezultat-2;
		}
		
		// fake1 is 0..fakerez1-1, so fake2 is at least 1. For example, fakerez1 = 8 with fake1 = 5
		// gives 5 + 3.
		fake1 = Random.Range(0, fakerez1);
		fake2 = fakerez1-fake1;
		fake3 = Random.Range(0, fakerez2);
		fake4 = fakerez2-fake3;
	
		
	}
	
	public void SabiranjeNivo2(){
		
		Rezultat = Random.Range(7, 20);
		
		PrviSabirak = Random.Range(2, Rezultat-2);
		DrugiSabirak = Rezultat - PrviSabirak;
		
		while(Isti){
			GenerishiDrugiTacanZbir();
			
		}
		
		Isti = true;


		if(RandomJe()){
			fakerez1 = Rezultat+1;
		}
		else{
			fakerez1 = Rezultat-1;
		}
		
		if(RandomJe()){
			fakerez2 = Rezultat+2;
		}
		else{
			fakerez2 = Rezultat-2;
		}
		
		fake1 = Random.Range(0, fakerez1);
		fake2 = fakerez1-fake1;
		fake3 = Random.Range(0, fakerez2);
		fake4 = fakerez2-fake3;
		
		
		
	}
	
	public void SabiranjeNivo3(){
		
		// The total range widens to 21..90, and the second wrong total is off by 10 instead of 2.
		Rezultat = Random.Range(21, 91);
		PrviSabirak = Random.Range(2, Rezultat-2);
		DrugiSabirak = Rezultat - PrviSabirak;
		while(Isti){
			GenerishiDrugiTacanZbir();
		}
		
		Isti = true;


		if(RandomJe()){
			fakerez1 = Rezultat+1;
		}
		else{
			fakerez1 = Rezultat-1;
		}
		
		if(RandomJe()){
			fakerez2 = Rezultat+10;
		}
		else{
			fakerez2 = Rezultat-10;
		}
		
		fake1 = Random.Range(0, fakerez1);
		fake2 = fakerez1-fake1;
		fake3 = Random.Range(0, fakerez2);
		fake4 = fakerez2-fake3;
		
	}
	
	public void SabiranjeNivo4(){

		// Totals run 99..974, and the wrong totals are off by 10 and 20.
		Rezultat = Random.Range(99, 975);
		PrviSabirak = Random.Range(2, Rezultat-2);
		DrugiSabirak = Rezultat - PrviSabirak;
		
		while(Isti){
			GenerishiDrugiTacanZbir();
		}
		
		Isti = true;


		if(RandomJe()){
			fakerez1 = Rezultat+10;
		}
		else{
			fakerez1 = Rezultat-10;
		}
		
		if(RandomJe()){
			fakerez2 = Rezultat+20;
		}
		else{
			fakerez2 = Rezultat-20;
		}
		
		fake1 = Random.Range(0, fakerez1);
		fake2 = fakerez1-fake1;
		fake3 = Random.Range(0, fakerez2);
		fake4 = fakerez2-fake3;
		
		
		
	}
	
	public void PosaljiRezultat(){
		string tacan1, tacan2, netacan1, netacan2;


		tacan1 = ""+ PrviSabirak +" + "+ DrugiSabirak;	
		tacan2 = ""+ TreciSabirak + " + " + CetvrtiSabirak;
		netacan1 = "" + fake1 + " + " + fake2;				
		netacan2 = "" + fake3 + " + " + fake4;
		
		// Element 0 is the equal-total pair, elements 1 and 2 are the wrong pairs, and element 3
		// is the shown pair.
		string[] rezultati = {tacan2, netacan1, netacan2, tacan1};
		
		
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",rezultati);
	}

}
