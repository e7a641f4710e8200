/*
 * Builds a decimal addition question at one of three levels chosen by GeneratorJednacine.Tezina,
 * picks two wrong answers shaped like common slips, rounds everything to two decimals and hands it
 * on. GenerishiDecimalniSabiranje fills the five fields and then calls PosaljiRezultat, which only
 * reads them, so the fields carry the question between the two calls.
 */
using UnityEngine;

public class DecimalniSabiranje : MonoBehaviour {


	float PrviSabirak;
	float DrugiSabirak;
	float Rezultat;
	float Lazni1;
	float Lazni2;
	

	public bool RandomJe()
	{
		
		if(Random.Range(0,100)<50)
		   return true;
		return false;
		
}
	
	
public void GenerishiDecimalniSabiranje()
	{
	
	if (GeneratorJednacine.Tezina == 0) {
			// Level 0 pairs a whole number 1 to 9 with a tenth from 0.1 to 0.9, so the sum never
			// carries.
			int random1=Random.Range(1,10);
			PrviSabirak=random1;
		    int random2=Random.Range(1,10);
		    DrugiSabirak=(random2/10f);
		    Rezultat=PrviSabirak+DrugiSabirak;
		
		
		
		
		if(RandomJe()) 
			Lazni1 =Rezultat+0.1f;
		else
			Lazni1 =Rezultat-0.1f;
		Lazni1 =(float)System.Math.Round(Lazni1,2);
        
		// Treats the whole number as tenths too: 3 + 0.4 gives 3.7 instead of 3.4. It sits
		// PrviSabirak/10 above the result, so it meets Lazni1 only when PrviSabirak is 1 and
		// Lazni1 went up; for 1 + 0.5 both are 1.6, and Lazni2 becomes 1.7.
		Lazni2 = DrugiSabirak+PrviSabirak/10f+PrviSabirak;
		if (Lazni1 == (float)System.Math.Round(Lazni2,2))
			Lazni2 =Lazni2+0.1f;

		Lazni2 =(float)System.Math.Round(Lazni2,2);

			
	}else if (GeneratorJednacine.Tezina == 1) {
			
		
		int random1=Random.Range (1,99);
		PrviSabirak =random1/10f;
		// Range excludes its top, so the two counts of tenths sum to at most 99 and the result
		// stays at or below 9.9.
		int random2=Random.Range (1,100-random1);
		DrugiSabirak=random2/10f;
		Rezultat=PrviSabirak+DrugiSabirak;


		
		// Sums the fractional parts; 2.7 + 1.5 gives 0.7 + 0.5 = 1.2, which is 1 or more, so the
		// tenths carry.
		float Razlomak=(PrviSabirak-(int)PrviSabirak)+(DrugiSabirak-(int)DrugiSabirak);
		// With no carry the wrong answer adds a spurious 1. With a carry, the else branch drops
		// it, which mimics forgetting or inventing the carry.
		if(Razlomak<1)
		{
			Lazni1=Rezultat+1f;
			if (RandomJe()){
				if (RandomJe())
					Lazni2=Rezultat+0.2f;
				else
					Lazni2=Rezultat-0.2f;
			}else{
				if (RandomJe())
					Lazni2=Lazni1+0.2f;
				else
					Lazni2=Lazni1-0.2f;
			}	
			
		}else{
			Lazni1=Rezultat-1f;
			if (RandomJe()){
				if (RandomJe())
					Lazni2=Rezultat+0.2f;
				else
					Lazni2=Rezultat-0.2f;
			}else{
				if (RandomJe())
					Lazni2=Lazni1+0.2f;
				else
					Lazni2=Lazni1-0.2f;
			}	
		}
	
					
			
		}else if (GeneratorJednacine.Tezina == 2) {
			
		
			// Each addend is drawn on its own in hundredths, 0.01 to 9.99, so the sum can reach
			// 19.98.
			int random1=Random.Range (1,1000);
			PrviSabirak =random1/100f;
			int random2=Random.Range (1,1000);
			DrugiSabirak=random2/100f;
			Rezultat=PrviSabirak+DrugiSabirak;
			
			
			float Razlomak=(PrviSabirak-(int)PrviSabirak)+(DrugiSabirak-(int)DrugiSabirak);
			if(Razlomak<1)
			{

				if (RandomJe())
					Lazni1=Rezultat+0.1f;
				else
					Lazni1=Rezultat-0.1f;

				if (RandomJe())
					Lazni2=Rezultat+0.2f;
				else
					Lazni2=Rezultat-0.2f;
				
			}else{
				Lazni1=Rezultat-1f;
				if (RandomJe()){
					if (RandomJe())
						Lazni2=Rezultat+0.2f;
					else
						Lazni2=Rezultat-0.2f;
				}else{
					if (RandomJe())
						Lazni2=Lazni1+0.2f;
					else
						Lazni2=Lazni1-0.2f;
				}	
			}
			
			
			
			
		}
		
	// Without this, float sums such as 3.4000001 would keep their noise when turned into strings.
	Lazni1 =(float)System.Math.Round(Lazni1,2);
	Lazni2 =(float)System.Math.Round(Lazni2,2);
	PrviSabirak=(float)System.Math.Round(PrviSabirak,2);
	DrugiSabirak=(float)System.Math.Round(DrugiSabirak,2);
	Rezultat=(float)System.Math.Round(Rezultat,2);
		PosaljiRezultat();
	}
public void PosaljiRezultat()
	{
		string prviRed;
		if(RandomJe())
			prviRed=PrviSabirak+" + "+DrugiSabirak;
		else
			prviRed=DrugiSabirak+" + "+PrviSabirak;
		
		// Slot 0 holds the correct sum, slots 1 and 2 the wrong ones and slot 3 the question text.
		string[] rez = {Rezultat+"",Lazni1+"",Lazni2+"",prviRed};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",rez);	
		
	}
	
	
}
