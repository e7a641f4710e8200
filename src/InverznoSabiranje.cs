/*
 * Generates a reverse addition question: a sum is shown and the player picks the addition that
 * makes it. TezinaSabiranje picks one of four level methods, any value other than the three named
 * ones going to level 4. Each method stores the two addends and two wrong pairs, and
 * PosaljiRezultat then shuffles and sends them.
 */
using UnityEngine;

public class InverznoSabiranje : MonoBehaviour {

	
	
	int PrviSabirak;
	int DrugiSabirak;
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
	
	public void GenerishiSabiranje()
	{
		if (GeneratorJednacine.TezinaSabiranje == Tezina.Ucenik) {
			SabiranjeNivo1();
			
		}else if (GeneratorJednacine.TezinaSabiranje == Tezina.Srednji) {
			SabiranjeNivo2();
				
					
		}else if (GeneratorJednacine.TezinaSabiranje == Tezina.Gimnazijalac) {
			SabiranjeNivo3();
			
			
		}else{
			SabiranjeNivo4();
		}
		PosaljiRezultat();

	}
	
	public void SabiranjeNivo1()
	{
		Rezultat=Random.Range(4,11);
		// Range excludes its top, so PrviSabirak is 2 to Rezultat-2 and DrugiSabirak at least 2;
		// for a sum of 4 both addends are 2.
		PrviSabirak=Random.Range(2,Rezultat-1);
		DrugiSabirak=Rezultat-PrviSabirak;
		
		// Each wrong pair keeps one true addend and moves the other, by 1 here and by 2 below, so
		// the wrong sums miss by 1 and by 2 and match neither the answer nor each other: 3 + 5 = 8
		// may give 3 + 6 and 1 + 5.
		if(RandomJe())
		{
			Lazni1=PrviSabirak;
			if(RandomJe())
				Lazni11=DrugiSabirak+1;
			else
				Lazni11=DrugiSabirak-1;
		}else{
			Lazni1=DrugiSabirak;
			if(RandomJe())
				Lazni11=PrviSabirak+1;
			else
				Lazni11=PrviSabirak-1;
		}
		
		
		if(RandomJe())
		{
			Lazni2=PrviSabirak;
			if(RandomJe())
				Lazni22=DrugiSabirak+2;
			else
				Lazni22=DrugiSabirak-2;
		}else{
			Lazni2=DrugiSabirak;
			if(RandomJe())
				Lazni22=PrviSabirak+2;
			else
				Lazni22=PrviSabirak-2;
		}
		
		
		
	}
	public void SabiranjeNivo2()
	{
		
		Rezultat=Random.Range(11,20);
		PrviSabirak=Random.Range(2,Rezultat);
		DrugiSabirak=Rezultat-PrviSabirak;
		
		if(RandomJe())
		{
			Lazni1=PrviSabirak;
			if(RandomJe())
				Lazni11=DrugiSabirak+1;
			else
				Lazni11=DrugiSabirak-1;
		}else{
			Lazni1=DrugiSabirak;
			if(RandomJe())
				Lazni11=PrviSabirak+1;
			else
				Lazni11=PrviSabirak-1;
		}
		
		
		if(RandomJe())
		{
			Lazni2=PrviSabirak;
			if(RandomJe())
				Lazni22=DrugiSabirak+2;
			else
				Lazni22=DrugiSabirak-2;
		}else{
			Lazni2=DrugiSabirak;
			if(RandomJe())
				Lazni22=PrviSabirak+2;
			else
				Lazni22=PrviSabirak-2;
		}
		

	}
	public void SabiranjeNivo3()
	{
		PrviSabirak=Random.Range(15,80);
		// The bound 98-PrviSabirak keeps the sum at most 97; with PrviSabirak at most 79 the range
		// still holds 15 to 18 at worst.
		DrugiSabirak=Random.Range(15, 98-PrviSabirak);
		Rezultat=PrviSabirak+DrugiSabirak;
		
		
		
		if(RandomJe())
		{
			Lazni1=PrviSabirak;
			if(RandomJe())
				Lazni11=DrugiSabirak+10;
			else
				Lazni11=DrugiSabirak-10;
		}else{
			Lazni1=DrugiSabirak;
			if(RandomJe())
				Lazni11=PrviSabirak+10;
			else
				Lazni11=PrviSabirak-10;
		}
		
		
		if(RandomJe())
		{
			Lazni2=PrviSabirak;
			// An addend under 35 is always raised by 20, never lowered, so the moved addend stays
			// at least 15.
			if(RandomJe()||DrugiSabirak<35)
				Lazni22=DrugiSabirak+20;
			else
				Lazni22=DrugiSabirak-20;
		}else{
			Lazni2=DrugiSabirak;
			if(RandomJe()||PrviSabirak<35)
				Lazni22=PrviSabirak+20;
			else
				Lazni22=PrviSabirak-20;
		}




	}

	public void SabiranjeNivo4()
	{
		PrviSabirak=Random.Range(115,870);
		// This caps the sum at 989, and since each addend is at least 115 it stays positive after
		// a shift of 20.
		DrugiSabirak=Random.Range(115, 990-PrviSabirak);
		Rezultat=PrviSabirak+DrugiSabirak;
		
		
		
		if(RandomJe())
		{
			Lazni1=PrviSabirak;
			if(RandomJe())
				Lazni11=DrugiSabirak+10;
			else
				Lazni11=DrugiSabirak-10;
		}else{
			Lazni1=DrugiSabirak;
			if(RandomJe())
				Lazni11=PrviSabirak+10;
			else
				Lazni11=PrviSabirak-10;
		}
		
		
		if(RandomJe())
		{
			Lazni2=PrviSabirak;
			if(RandomJe())
				Lazni22=DrugiSabirak+20;
			else
				Lazni22=DrugiSabirak-20;
		}else{
			Lazni2=DrugiSabirak;
			if(RandomJe())
				Lazni22=PrviSabirak+20;
			else
				Lazni22=PrviSabirak-20;
		}
		
	}
	
	public void PosaljiRezultat()
	{
	
		string rezultat=Rezultat+"";
		
		string lazni1;
		string lazni2;
		string prviRed;
		
		
		// Addition commutes, so every pair, the true one included, is shown in random order.
		if(RandomJe())
			prviRed=PrviSabirak+" + "+DrugiSabirak;
		else
			prviRed=DrugiSabirak+" + "+PrviSabirak;
		
		if(RandomJe())
			lazni1=Lazni1+" + "+Lazni11;
		else
			lazni1=Lazni11+" + "+Lazni1;
		
		if(RandomJe())
			lazni2=Lazni2+" + "+Lazni22;
		else
			lazni2=Lazni22+" + "+Lazni2;
		
		string[] rez = {prviRed,lazni1,lazni2,rezultat};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",rez);


		
	}
	
}
