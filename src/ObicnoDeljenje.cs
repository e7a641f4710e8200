/*
 * Generates a division task shown as "a ÷ b" with an exact whole quotient, along with two nearby
 * wrong answers. GenerishiDeljenje picks a level by the division difficulty in GeneratorJednacine,
 * the level fills the shared fields, and PosaljiRezultat sends them as four strings to the
 * GeneratorJednacine object. A difficulty other than the three listed runs no level, so the fields
 * are sent as they stand.
 */
using UnityEngine;

public class ObicnoDeljenje : MonoBehaviour {


	int Deljenik;
	int Delilac;
	int Rezultat;

	int Lazni1;
	int Lazni2;
	

	public bool RandomJe(){
		if(Random.Range(0,100)<50)
			return true;
		else
			return false;
	}
	
	
	
	public void GenerishiDeljenje(){
		
		if(GeneratorJednacine.TezinaDeljenje==Tezina.Ucenik){
			DeljenjeNivo1();
		}else if(GeneratorJednacine.TezinaDeljenje==Tezina.Srednji){
			DeljenjeNivo2();
		}else if(GeneratorJednacine.TezinaDeljenje==Tezina.Gimnazijalac){
			DeljenjeNivo3();
		}
		PosaljiRezultat();
	}

	public void GenerishiLazni10(){
		Lazni1=Deljenik-Delilac;
	}
	
	public void GenerishiLazni5(){
	}
	
	public void GenerishiLazni2(){
	}

	public void GenerishiLazni(){
	}
	
	public void DeljenjeNivo1(){
		
		// Two coin flips give the divisor 1, 2, 5 or 10, each with a chance of one in four.
		if(RandomJe()){
			if(RandomJe()){
				Delilac=1;
			}else{
				Delilac=2;
			}
		}else{
			if(RandomJe()){
				Delilac=5;
			}else{
				Delilac=10;
			}
		}
		Rezultat= Random.Range( 4,9); 
		// The dividend is built as a product so that the quotient is whole; for example, quotient
		// 7 and divisor 5 give 35 ÷ 5.
		Deljenik=Rezultat*Delilac; 
		
		if(RandomJe()){
			Lazni1=Rezultat+1;
		}else{
			Lazni1=Rezultat-1;
		}
		
		if(RandomJe()){
			Lazni2=Rezultat+2;
		}else{
			Lazni2=Rezultat-2;
		}
		
	}


	public void DeljenjeNivo2(){
		
		Delilac= Random.Range( 4,9); 
		Rezultat= Random.Range( 4,9); 
		Deljenik=Rezultat*Delilac; 

		if(RandomJe()){
			Lazni1=Rezultat+1;
		}else{
			Lazni1=Rezultat-1;
		}
		
		if(RandomJe()){
			Lazni2=Rezultat+2;
		}else{
			Lazni2=Rezultat-2;
		}
	}
	
	public void DeljenjeNivo3(){
		
		Delilac= Random.Range( 9,26); 
		Rezultat= Random.Range( 9,26);  
		Deljenik=Rezultat*Delilac; 

		if(RandomJe()){
			Lazni1=Rezultat+1;
		}else{
			Lazni1=Rezultat-1;
		}
		
		if(RandomJe()){
			Lazni2=Rezultat+2;
		}else{
			Lazni2=Rezultat-2;
		}
	}
	
	public void  PosaljiRezultat(){
		
		string Prikazi=Deljenik+" ÷ "+Delilac;
		string[]Rezultati={Rezultat.ToString(),Lazni1.ToString(),Lazni2.ToString(),Prikazi};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",Rezultati);
		
		
	}








}
