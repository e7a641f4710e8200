/*
 * Builds a multiplication comparison task with three parts: a shown product Cinilac1 x Cinilac2, a
 * second pair Cinilac3 x Cinilac4 of equal value, and two pairs with larger products.
 * GenerishiMnozenje picks the level from GeneratorJednacine.TezinaMnozenje. A difficulty matching
 * none of its branches runs no level method, so the previous round's fields are sent again.
 * PosaljiRezultat formats the pairs and sends them to GeneratorJednacine.
 */
using UnityEngine;



public class UporedjivanjeMnozenje : MonoBehaviour {

	private int MnozisSa=0;
	private int Cinilac1=0;
	private int Cinilac2=0;
	private int Rezultat=0;
	private int Cinilac3=0;
	private int Cinilac4=0;
	private int fake1, fake2, fake3, fake4;
	

	public bool RandomJe (){
		if (Random.Range (0, 100) < 50) {
			return true;	
		}
		return false;
	}

	public void GenerishiMnozenje(){

		
		if(GeneratorJednacine.TezinaMnozenje == Tezina.Ucenik){
			MnozenjeNivo1();
		}
		else if(GeneratorJednacine.TezinaMnozenje == Tezina.Srednji){
			MnozenjeNivo2();
		}
		else if(GeneratorJednacine.TezinaMnozenje == Tezina.Gimnazijalac){
			MnozenjeNivo3();
		}
		PosaljiRezultat();
	}
	
	public void MnozenjeNivo1(){
		
		// Nested coin flips give Cinilac2 a value of 1, 2, 5 or 10, each with chance one quarter.
		if(RandomJe()){
			if(RandomJe()){
				Cinilac2 = 1;
			}
			else{
				Cinilac2 = 2;
			}
		}
		else if(RandomJe()){
			Cinilac2 = 5;
		}
		else{
			Cinilac2 = 10;
		}
		MnozisSa = Random.Range(1, 3);
		
		Cinilac1 = MnozisSa*4;
		Rezultat = Cinilac1*Cinilac2;
		
		// Cinilac3 is half of Cinilac1, so the division is exact and Cinilac4 equals 2 x Cinilac2.
		// For example, 8 x 5 = 40 pairs with 4 x 10.
		if(MnozisSa == 2)
			Cinilac3 = 4;
		else
			Cinilac3 = 2;
		Cinilac4 = Rezultat/Cinilac3;
		
		// For even n, (n/2) x (2m+1) = n x m + n/2. Each fake pair therefore exceeds the true
		// product by half its first factor: 4 x 11 = 44 against 40.
		fake1 = Cinilac1/2;
		fake2 = Cinilac2*2+1;
		fake3 = Cinilac3/2;
		fake4 = Cinilac4*2+1;
		
	}
	
	public void MnozenjeNivo2(){
		
		
		Cinilac2 = Random.Range(4, 9);
		
		
		Rezultat = Cinilac1 * Cinilac2;
		
		MnozisSa = Random.Range(1,3);
		
		Cinilac1 = MnozisSa * 4;
		
		Rezultat = Cinilac1 * Cinilac2;
		
		if(MnozisSa == 2)
			Cinilac3 = 4;
		else
			Cinilac3 = 2;
		Cinilac4 = Rezultat / Cinilac3;
		
		fake1 = Cinilac1 / 2;
		fake2 = Cinilac2 * 2 + 1;
		fake3 = Cinilac3 / 2;
		fake4 = Cinilac4 * 2 + 1;
		
	}

	public void MnozenjeNivo3(){
		
		
		Cinilac2 = Random.Range(4, 15);
		
		
		Rezultat = Cinilac1 * Cinilac2;
		
		MnozisSa = Random.Range(1,6);
		
		Cinilac1 = MnozisSa * 4;
		
		Rezultat = Cinilac1 * Cinilac2;
		
		// For every value 1..5 that MnozisSa can take, Cinilac3 divides Cinilac1, so Cinilac4
		// stays whole.
		if(MnozisSa == 6)
			Cinilac3 = 8;
		else if(MnozisSa == 5)
			Cinilac3 = 4;
		else if(MnozisSa == 4)
			Cinilac3 = 8;
		else if(MnozisSa == 3)
			Cinilac3 = 4;
		else if(MnozisSa == 2)
			Cinilac3 = 4;
		else
			Cinilac3 = 2;
		Cinilac4 = Rezultat / Cinilac3;
		
		fake1 = Cinilac1 / 2;
		fake2 = Cinilac2 *2 + 1;
		fake3 = Cinilac3 / 2;
		fake4 = Cinilac4 * 2 + 1;
		
	}
	
	public void PosaljiRezultat(){
		string tacan2,netacan1, netacan2;
		string tacan1 = ""+Cinilac1+" x "+Cinilac2;
		
		if(RandomJe()){
			netacan1 = ""+ fake1 +" x "+ fake2;
		}
		else{
			netacan1 = ""+ fake2 +" x "+ fake1;
		}
		
		if(RandomJe()){
			netacan2 = "" + fake3 + " x " + fake4;			
		}
		else{
			netacan2 = "" + fake4 + " x " + fake3;
		}
		
		if(Cinilac3 != Cinilac1)
			tacan2 = ""+ Cinilac3 +" x "+ Cinilac4;
		else
			tacan2 = ""+ Cinilac4 +" x "+ Cinilac3;

		// Element 0 is the equal-valued pair, elements 1 and 2 are the wrong pairs, and element 3
		// is the shown pair.
		string[] rezultati = {tacan2, netacan1, netacan2, tacan1};
		
		
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",rezultati);
	}


}
