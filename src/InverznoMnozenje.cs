/*
 * Generates a reverse multiplication question: a product is shown and the player picks the factor
 * pair that makes it. The level method chosen by TezinaMnozenje sets both factors and two wrong
 * pairs, then PosaljiRezultat formats and sends them.
 */
using UnityEngine;

public class InverznoMnozenje : MonoBehaviour {
	
	int Cinilac1;
	int Cinilac2;
	int Rezultat;
	int Lazni1;
	int Lazni11;
	int Lazni2;
	int Lazni22;
	

	public bool RandomJe()
	{
		
		if(Random.Range(0,100)<50)
			return true;
		return false;
		
	}
	
	public void GenerishiMnozenje()
	{
		if (GeneratorJednacine.TezinaMnozenje == Tezina.Ucenik) {
			MnozenjeNivo1();
			
		}else if (GeneratorJednacine.TezinaMnozenje == Tezina.Srednji) {
			MnozenjeNivo2();
			
					
		}else if (GeneratorJednacine.TezinaMnozenje == Tezina.Gimnazijalac) {
			MnozenjeNivo3();

			
		}
		
		PosaljiRezultat();
		
	}
	public void MnozenjeNivo1()
	{
		

		
		if (RandomJe()) {
			if (RandomJe ())
				Cinilac2 = 1;
			else
				Cinilac2 = 2;
			
		}else{
			if (RandomJe ())
				Cinilac2 = 5;
			else
				Cinilac2 = 10;
			
		}
		
		
		Cinilac1 = Random.Range (4, 9);
		Rezultat = Cinilac1 * Cinilac2;
		
		// Each wrong pair keeps one true factor and moves the other by one, so its product is off
		// by exactly one factor: 6 x 5 = 30 may give 6 x 4 = 24 and 5 x 7 = 35. When Cinilac2 is
		// 1, Lazni11 can be 0.
		Lazni1 = Cinilac1;
		Lazni2 = Cinilac2;
		
		if (RandomJe())
			Lazni11 = Cinilac2+1;
		else
			Lazni11 = Cinilac2-1;
		
		if (RandomJe())
			Lazni22 = Cinilac1 + 1;
		else
			Lazni22 = Cinilac1 - 1;
		
		
		
		
	}
	public void MnozenjeNivo2()
	{
		
		Cinilac1 = Random.Range (4, 11);
		Cinilac2 = Random.Range (4, 9);
		Rezultat = Cinilac1 * Cinilac2;
		
		
		Lazni1 = Cinilac1;
		Lazni2 = Cinilac2;

		
		if (RandomJe())
			Lazni11 = Cinilac2+1;
		else
			Lazni11 = Cinilac2-1;
		
		if (RandomJe())
			Lazni22 = Cinilac1 + 1;
		else
			Lazni22 = Cinilac1 - 1;

	}
	public void MnozenjeNivo3()
	{
		
		Cinilac1 = Random.Range (4, 26);
		Cinilac2 = Random.Range (4, 26);
		Rezultat = Cinilac1 * Cinilac2;
		
		
		Lazni1 = Cinilac1;
		Lazni2 = Cinilac2;

		if (RandomJe())
			Lazni11 = Cinilac2+1;
		else
			Lazni11 = Cinilac2-1;
		
		if (RandomJe())
			Lazni22 = Cinilac1 + 1;
		else
			Lazni22 = Cinilac1 - 1;
		
	}
	
	public void PosaljiRezultat()
	{


		string lazni1;
		string lazni2;
		
		string prviRed;
		
		
		
		// Only the wrong pairs have their order shuffled; slot 0 always holds the true pair in
		// this order, slot 3 the product.
		prviRed = Cinilac1+" x "+Cinilac2;

		
		if(RandomJe())
			lazni1 = Lazni1+" x "+Lazni11;
		else
			lazni1 = Lazni11+" x "+Lazni1;

		
		if(RandomJe())
			lazni2 = Lazni2+" x "+Lazni22;
		else
			lazni2 = Lazni22+" x "+Lazni2;
		
		
		string[] rez = {prviRed,lazni1,lazni2,Rezultat+""};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",rez);
			
	}

}
