/*
 * Builds a three-addend addition problem in which one addend is hidden. Each level method picks
 * the addends and the total so that the hidden third addend is whatever remains, then sets two
 * wrong answers offset from it. GenerishiSabiranje chooses the level from
 * GeneratorJednacine.TezinaSabiranje and then calls PosaljiRezultat, which formats the question
 * and sends the answers to the GeneratorJednacine object through SendMessage.
 */
using UnityEngine;

public class SabiranjeTriInverzno : MonoBehaviour {
	
	private int PrviSabirak;
	private int DrugiSabirak;
	private int TreciSabirak;
	private int Rezultat=0;
	private int Lazni1=0;
	private int Lazni2=0;

	/// <summary>
	/// Random.Range(0, 100) returns 0..99, so values 0..49 give true, about half the time.
	/// </summary>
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
	
	public void SabiranjeNivo1(){
		
		// Integer Random.Range excludes its maximum, so Rezultat is 8..10 and PrviSabirak is 1..3.
		// DrugiSabirak is at most 5 - PrviSabirak, which keeps the hidden addend at least 3.
		// Example: 9, 2 and 3 leave 4, with wrong answers 3 or 5 and 2 or 6.
		Rezultat = Random.Range(8, 11);
	
		PrviSabirak = Random.Range(1, 4);
		
		
		
		DrugiSabirak = Random.Range(1, 6-PrviSabirak);
		
		TreciSabirak = Rezultat - PrviSabirak-DrugiSabirak;
		
		if(RandomJe()){
			Lazni1 = TreciSabirak+1;
		}
		else{
			Lazni1 = TreciSabirak-1;
		}
		
		if(RandomJe()){
			Lazni2 = TreciSabirak+2;
		}
		else{
			Lazni2 = TreciSabirak-2;
		}
		
	}
	
	public void SabiranjeNivo2(){
		
		
		
		// Same scheme with a total of 11..19; the first two addends sum to at most 9, so the
		// hidden addend is at least 2.
		Rezultat = Random.Range(11, 20);
		
		PrviSabirak = Random.Range(2, 6);
		
		
		
		DrugiSabirak = Random.Range(1, 10-PrviSabirak);
		
		TreciSabirak = Rezultat - PrviSabirak-DrugiSabirak;
		
		
		
		if(RandomJe()){
			Lazni1 = TreciSabirak+1;
		}
		else{
			Lazni1 = TreciSabirak-1;
		}
		
		if(RandomJe()){
			Lazni2 = TreciSabirak+2;
		}
		else{
			Lazni2 = TreciSabirak-2;
		}

	}
	
	public void SabiranjeNivo3(){
		
	
		// Each upper bound subtracts the earlier addends, keeping every addend at least 15 and the
		// total at most 89; the total is summed afterwards rather than drawn first.
		PrviSabirak = Random.Range(15, 60);		
		DrugiSabirak = Random.Range(15, 75-PrviSabirak);
		TreciSabirak = Random.Range(15, 90-PrviSabirak-DrugiSabirak);
		Rezultat = PrviSabirak + DrugiSabirak + TreciSabirak;
		
		
	
		if(RandomJe()){
			Lazni1 = TreciSabirak+10;
		}
		else{
			Lazni1 = TreciSabirak-10;
		}
		
		if(RandomJe()){
			Lazni2 = TreciSabirak+20;
		}
		else{
			Lazni2 = TreciSabirak-20;
		}
	}
	
	public void SabiranjeNivo4(){
	
		
		PrviSabirak = Random.Range(102, 500);
		
		DrugiSabirak = Random.Range(102, 700-PrviSabirak);
		
		TreciSabirak = Random.Range(15, 900-PrviSabirak-DrugiSabirak);
		Rezultat = PrviSabirak + DrugiSabirak + TreciSabirak;
		
		
		if(RandomJe()){
			Lazni1 = TreciSabirak+10;
		}
		else{
			Lazni1 = TreciSabirak-10;
		}
		
		if(RandomJe()){
			Lazni2 = TreciSabirak+20;
		}
		else{
			Lazni2 = TreciSabirak-20;
		}
		
	}
	
	public void PosaljiRezultat(){
		string qstn;
		// The question mark goes in the middle or first position; either way it stands for
		// TreciSabirak, which is element 0 of the array.
		if (RandomJe ()) {
			qstn = ""+ PrviSabirak +" + ? + "+ DrugiSabirak+" ="+Rezultat;
		}
		else{
			qstn = "?" + " + " +                PrviSabirak + " + "  + DrugiSabirak +" ="+ Rezultat;
		}
		string[] rezultati = {TreciSabirak+"", Lazni1+"", Lazni2+"", qstn};
		
		
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",rezultati);
	}
	
}
