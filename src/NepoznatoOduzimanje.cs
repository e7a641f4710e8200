/*
 * Generates a subtraction task shown as "a - ? = b", where the answer Rezultat is a minus the
 * shown b, along with two nearby wrong answers. GenerishiOduzimanje picks one level method by the
 * subtraction difficulty in GeneratorJednacine, and that method fills the shared fields.
 * PosaljiRezultat only reads those fields, so it must run after the level method.
 */
using UnityEngine;


public class NepoznatoOduzimanje : MonoBehaviour {


	int Umanjilac;
	int Rezultat;
	int Umanjenik;
	int Lazni1;
	int Lazni2;

	public bool RandomJe(){
		if(Random.Range(0,100)<50)
			return true;
		else
			return false;
	}

	public void GenerishiOduzimanje(){

		if(GeneratorJednacine.TezinaOduzimanje==Tezina.Ucenik){
			OduzimanjeNivo1();
		}else if(GeneratorJednacine.TezinaOduzimanje==Tezina.Srednji){
			OduzimanjeNivo2();
		}else if(GeneratorJednacine.TezinaOduzimanje==Tezina.Gimnazijalac){
			OduzimanjeNivo3();
		}else{
			OduzimanjeNivo4();
		}
		PosaljiRezultat();
	}

	public void OduzimanjeNivo1(){ //Sabirci 0 - 10
		// Int Random.Range excludes its upper bound, so Umanjenik is 4..10 and Umanjilac is
		// 2..Umanjenik-2, which keeps Rezultat at 2 or more; for example, a minuend of 4 forces
		// Umanjilac 2.
		Umanjenik= Random.Range( 4,11); //4 - 10
		Umanjilac=Random.Range( 2,Umanjenik-1);
		Rezultat=Umanjenik-Umanjilac;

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
	
	public void OduzimanjeNivo2(){ //Sabirci 10 - 20
		Umanjenik= Random.Range( 11,20); //11 - 19
		Umanjilac=Random.Range( 2,Umanjenik);
		Rezultat=Umanjenik-Umanjilac;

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
	
	public void OduzimanjeNivo3(){ //Sabirci od 20 - 99
		Umanjilac=Random.Range( 10,78);
		Rezultat=Random.Range( 21, 98-Umanjilac);
		// The minuend is built from its parts: Umanjilac 40, for example, gives Rezultat 21..57
		// and Umanjenik 61..97.
		Umanjenik=Umanjilac+Rezultat;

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

	}
	
	public void OduzimanjeNivo4(){ //Sabirci od 99 - 999
		Umanjilac=Random.Range( 115,870);
		Rezultat=Random.Range( 115, 990-Umanjilac);
		Umanjenik=Umanjilac+Rezultat;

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

	}

	public void PosaljiRezultat(){
		
		string Prikazi=Umanjenik+" - ? ="+Umanjilac;
		// The order matters: the correct answer comes first, then both wrong answers, then the
		// question text.
		string[]Rezultati={Rezultat.ToString(),Lazni1.ToString(),Lazni2.ToString(),Prikazi};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",Rezultati);


	}
}
