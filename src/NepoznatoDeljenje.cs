/*
 * Generates a missing-dividend question of the form ? ÷ d = R with two wrong dividends. The level
 * method chosen by TezinaDeljenje sets the divisor, the quotient and their product, then
 * PosaljiRezultat sends the dividend as slot 0, the wrong values next and the question text last.
 */
using UnityEngine;

public class NepoznatoDeljenje : MonoBehaviour {
	
	int Deljenik;
	int Delilac;
	int Rezultat;
	int Lazni1;
	int Lazni2;
	
	
	public bool RandomJe()
	{
		
		if(Random.Range(0,100)<50)
			return true;
		return false;
		
	}
	
	public void GenerishiDeljenje()
	{
		if (GeneratorJednacine.TezinaDeljenje == Tezina.Ucenik) {
			DeljenjeNivo1();
			
		}else if (GeneratorJednacine.TezinaDeljenje == Tezina.Srednji) {
			DeljenjeNivo2();
			
			
		}else if (GeneratorJednacine.TezinaDeljenje == Tezina.Gimnazijalac) {
			DeljenjeNivo3();
			
			
		}
		
		PosaljiRezultat();
		
	}
	
	public void GenerishiLazni10()
	{
		
		Lazni1=Deljenik-Delilac;	
		
	}
	public void GenerishiLazni5()
	{
		
		
	}
	public void GenerishiLazni2()
	{
		
		
		
	}
	public void GenerishiLazni()
	{
		
		
	}
	
	public void DeljenjeNivo1()
	{
		
		
		
		if (RandomJe()) {
			if (RandomJe ())
				Delilac = 1;
			else
				Delilac = 2;
			
		}else{
			if (RandomJe ())
				Delilac = 5;
			else
				Delilac = 10;
			
		}
		
		
		Rezultat = Random.Range (4, 9);
		Deljenik = Rezultat * Delilac;
		
		// Lazni1 is the next multiple of the divisor up or down, the dividend for a quotient one
		// higher or lower.
		if (RandomJe())
			Lazni1=Deljenik+Delilac;
		else
			Lazni1=Deljenik-Delilac;
		
		if(RandomJe()){
			Lazni2=Deljenik+2;
			// Lazni2 meets Lazni1 only when the divisor is 2 and both moved the same way, which
			// only level 1 can draw; for 6 x 2 = 12 both would be 14, and Lazni2 steps back to 13.
			if(Lazni2==Lazni1)
				Lazni2--;
		}else{
			Lazni2=Deljenik-2;
			if(Lazni2==Lazni1)
				Lazni2++;
		}
		
		
		
		
		
	}
	public void DeljenjeNivo2()
	{
		
		Delilac=Random.Range(4,9);	
		
		Rezultat = Random.Range (4, 9);
		Deljenik = Rezultat * Delilac;
		
		
		if (RandomJe())
			Lazni1=Deljenik+Delilac;
		else
			Lazni1=Deljenik-Delilac;
		
		if(RandomJe()){
			Lazni2=Deljenik+2;
			if(Lazni2==Lazni1)
				Lazni2--;
		}else{
			Lazni2=Deljenik-2;
			if(Lazni2==Lazni1)
				Lazni2++;
		}
		
		
	}
	public void DeljenjeNivo3()
	{
		
		Delilac=Random.Range(9,26);	
		
		Rezultat = Random.Range (9, 26);
		Deljenik = Rezultat * Delilac;
		
		if (RandomJe())
			Lazni1=Deljenik+Delilac;
		else
			Lazni1=Deljenik-Delilac;
		
		if(RandomJe()){
			Lazni2=Deljenik+2;
			if(Lazni2==Lazni1)
				Lazni2--;
		}else{
			Lazni2=Deljenik-2;
			if(Lazni2==Lazni1)
				Lazni2++;
		}
		
	}
	
	public void PosaljiRezultat()
	{
		
		
		string Prikazi;
		
		
		
		// The quotient is shown and the dividend hidden, so Deljenik is the value the player must
		// find.
		Prikazi="? ÷ "+Delilac+" = "+Rezultat;
		
		
		string[] rez = {Deljenik+"",Lazni1+"",Lazni2+"",Prikazi};
			GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",rez);
		
	}
	
}
