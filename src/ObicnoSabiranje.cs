/*
 * Generates a plain addition task shown as "a + b" at the addition difficulty read from
 * GeneratorJednacine, with the sum as the answer and two wrong ones. GenerishiSabiranje runs one
 * level method to fill the shared fields, then PosaljiRezultat sends them to the
 * GeneratorJednacine object. At levels 1 and 2 the wrong answers stay near the level's range; at
 * levels 3 and 4 they depend on whether the addition carries.
 */
using UnityEngine;
using ArabicSupport;


public class ObicnoSabiranje : MonoBehaviour {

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
		Rezultat= Random.Range( 1,11); //1 - 10
		PrviSabirak=Random.Range( 1,Rezultat); //1 - R-1
		DrugiSabirak=Rezultat-PrviSabirak;

		// Upward steps are taken only while the result stays within 10; Rezultat 10, for example,
		// gives Lazni1 9 and Lazni2 8.
		if(RandomJe()){
			if(Rezultat<10)
				Lazni1=Rezultat+1;
			else
				Lazni1=Rezultat-1;
		}else{
			Lazni1=Rezultat-1;
		}

		if(RandomJe()){
			if(Rezultat<9)
				Lazni2=Rezultat+2;
			else
				Lazni2=Rezultat-2;
		}else{
			if(Rezultat>1)
				Lazni2=Rezultat-2;
			else
				Lazni2=Rezultat+2;
		}

	}
	
	public void SabiranjeNivo2(){ //Sabirci 10 - 20
		Rezultat= Random.Range( 11,20); //11 - 19
		PrviSabirak=Random.Range( 1,Rezultat); //1 - R-1
		DrugiSabirak=Rezultat-PrviSabirak;

		if(RandomJe()){
			if(Rezultat<19)
				Lazni1=Rezultat+1;
			else
				Lazni1=Rezultat-1;
		}else{
			Lazni1=Rezultat-1;
		}


		if(RandomJe()){
			if(Rezultat<18)
				Lazni2=Rezultat+2;
			else
				Lazni2=Rezultat-2;
		}else{
			Lazni2=Rezultat-2;
		}

	}
	
	public void SabiranjeNivo3(){ //Sabirci od 20 - 99

		PrviSabirak=Random.Range( 15,80);
		DrugiSabirak=Random.Range( 15, 98-PrviSabirak);
		Rezultat=PrviSabirak+DrugiSabirak;


		// Cifra sums the units digits, and a total of 10 or more means a carry; for example, 37 +
		// 45 gives 12.
		int Cifra = PrviSabirak%10 + DrugiSabirak%10;
		if(Cifra<10){
			
			if(RandomJe()){
				if(Rezultat<90)
					Lazni1=Rezultat+10;
				else
					Lazni1=Rezultat-10;
			}else{
				Lazni1=Rezultat-10;
			}
			
			
			if(RandomJe()){
				Lazni2=Rezultat-2;
			}else{
				Lazni2=Lazni1-2;
			}
		}else{

			if(RandomJe()){
				if(Rezultat<90)
					Lazni1=Rezultat+10;
				else
					Lazni1=Rezultat-10;
			}else{
				Lazni1=Rezultat-10;
			}

			// When there is a carry, the second wrong answer is 2 off either the true sum or the
			// first wrong answer.
			if(RandomJe()){
				if(RandomJe()){
					Lazni2=Rezultat+2;
				}else{
					Lazni2=Rezultat-2;
				}
			}else{
				if(RandomJe()){
					Lazni2=Lazni1+2;
				}else{
					Lazni2=Lazni1-2;
				}
			}

		}

	}
	
	public void SabiranjeNivo4(){ //Sabirci od 99 - 999

		PrviSabirak=Random.Range( 115,870);
		DrugiSabirak=Random.Range( 115, 990-PrviSabirak);
		Rezultat=PrviSabirak+DrugiSabirak;

		// This adds the last two digits of each addend, and a total of 100 or more means a carry
		// into the hundreds; for example, 345 + 278 gives 123.
		int Cifra = PrviSabirak%100 + DrugiSabirak%100;
		if(Cifra<100){ //Ne razmenjuju se desetice
			
			if(RandomJe()){
					Lazni1=Rezultat+10;
			}else{
					Lazni1=Rezultat-10;
			}
			
			
			if(RandomJe()){
				Lazni2=Rezultat+20;
			}else{
				Lazni2=Rezultat-20;
			}
		}else{ //Razmenjuju se desetice
			
			if(RandomJe()){
				// In a carry case the first wrong answer is the sum 100 off, so 623, for example,
				// becomes 523 or 723.
				Lazni1=Rezultat+100;
			}else{
				Lazni1=Rezultat-100;
			}
			
			
			if(RandomJe()){
				Lazni2=Rezultat+20;
			}else{
				Lazni2=Rezultat-20;
			}
			
		}

	}

	public void PosaljiRezultat(){


	
		string Prikazi;
		// The addends are shown in random order; the sum is the same either way.
		if(RandomJe()){
			Prikazi=PrviSabirak+" + "+DrugiSabirak;
	}else
		{
			Prikazi=DrugiSabirak+" + "+PrviSabirak;
		}
		string[]Rezultati={Rezultat.ToString(),Lazni1.ToString(),Lazni2.ToString(),Prikazi};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",Rezultati);


	}


}
