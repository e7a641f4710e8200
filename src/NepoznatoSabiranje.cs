/*
 * Generates an addition task with one addend hidden, shown as "a + ? = s" or "? + a = s", where
 * the answer is DrugiSabirak = s - a, along with two nearby wrong answers. GenerishiSabiranje
 * picks a level method by the addition difficulty in GeneratorJednacine, and that method fills the
 * shared fields. PosaljiRezultat then reads the fields and sends four strings to the
 * GeneratorJednacine object.
 */
using UnityEngine;
public class NepoznatoSabiranje : MonoBehaviour {

	
	int PrviSabirak;
	int DrugiSabirak;
	int Rezultat;
	int Lazni1;
	int Lazni2;
	



	public bool RandomJe(){
		if(Random.Range(0,100)<50)
			return true;
		else
			return false;
	}
	
	public void GenerishiSabiranje(){
		
		if(GeneratorJednacine.TezinaSabiranje==Tezina.Ucenik){
			SabiranjeNivo1();
		}else if(GeneratorJednacine.TezinaSabiranje==Tezina.Srednji){
			SabiranjeNivo2();
		}else if(GeneratorJednacine.TezinaSabiranje==Tezina.Gimnazijalac){
			SabiranjeNivo3();
		}else{
			SabiranjeNivo4();
		}
		PosaljiRezultat();
	}

	public void SabiranjeNivo1(){ //Sabirci 0 - 10
		Rezultat= Random.Range( 4,11); //4 - 10
		// Levels 1 and 2 pick the sum first and then split it: Rezultat is 4..10 and PrviSabirak
		// is 2..Rezultat-2, so the hidden addend is at least 2.
		PrviSabirak=Random.Range( 2,Rezultat-1);
		DrugiSabirak=Rezultat-PrviSabirak;

		if(RandomJe()){
			Lazni1=DrugiSabirak+1;
		}else{
			Lazni1=DrugiSabirak-1;
		}
		
		if(RandomJe()){
			Lazni2=DrugiSabirak+2;
		}else{
				Lazni2=DrugiSabirak-2;
		}
		
	}
	
	public void SabiranjeNivo2(){ //Sabirci 10 - 20
		Rezultat= Random.Range( 11,20); //11 - 19
		PrviSabirak=Random.Range( 2,Rezultat);
		DrugiSabirak=Rezultat-PrviSabirak;

		if(RandomJe()){
			Lazni1=DrugiSabirak+1;
		}else{
			Lazni1=DrugiSabirak-1;
		}
		
		if(RandomJe()){
			Lazni2=DrugiSabirak+2;
		}else{
			Lazni2=DrugiSabirak-2;
		}
	}
	
	public void SabiranjeNivo3(){ //Sabirci od 20 - 99

		PrviSabirak=Random.Range( 15,80);
		// The upper bound 98-PrviSabirak keeps the sum at most 97; for example, PrviSabirak 79
		// allows DrugiSabirak 15..18.
		DrugiSabirak=Random.Range( 15, 98-PrviSabirak);
		Rezultat=PrviSabirak+DrugiSabirak;

		if(RandomJe()){
			Lazni1=DrugiSabirak+10;
		}else{
			Lazni1=DrugiSabirak-10;
		}
		
		if(RandomJe()){
			Lazni2=DrugiSabirak+20;
		}else{
			Lazni2=DrugiSabirak-20;
		}
		
	}
	
	public void SabiranjeNivo4(){ //Sabirci od 99 - 999
		
		PrviSabirak=Random.Range( 115,870);
		DrugiSabirak=Random.Range( 115, 990-PrviSabirak);
		Rezultat=PrviSabirak+DrugiSabirak;

		if(RandomJe()){
			Lazni1=DrugiSabirak+10;
		}else{
			Lazni1=DrugiSabirak-10;
		}
		
		if(RandomJe()){
			Lazni2=DrugiSabirak+20;
		}else{
			Lazni2=DrugiSabirak-20;
		}
		
	}
	
	public void PosaljiRezultat(){
	
		string Prikazi;
		
		// Either position of the blank has the same answer, since addition commutes.
		if(RandomJe()){
			Prikazi=PrviSabirak+" + ? ="+Rezultat;
		}else{
			Prikazi="? + "+PrviSabirak+" ="+Rezultat;
		}
			
	
		string[]Rezultati={DrugiSabirak.ToString(),Lazni1.ToString(),Lazni2.ToString(),Prikazi};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",Rezultati);
		
		
	}






}
