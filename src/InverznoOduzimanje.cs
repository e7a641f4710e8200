/*
 * Generates a reverse subtraction question: a difference is shown and the player picks the
 * subtraction that gives it, from the true pair and two pairs with one term moved.
 * TezinaOduzimanje selects one of four level methods, any value other than the three named ones
 * going to level 4, and PosaljiRezultat then sends the stored terms.
 */
using UnityEngine;

public class InverznoOduzimanje : MonoBehaviour {

	int Umanjilac;
	int Rezultat;
	int Umanjenik;
	int Lazni1;
	int Lazni11;
	int Lazni2;
	int Lazni22;
	bool Isti = true;
	
	
	public bool RandomJe()
	{
		
		if(Random.Range(0,100)<50)
			return true;
		return false;
		
	}
	
	public void GenerishiOduzimanje() 
	{
		if (GeneratorJednacine.TezinaOduzimanje == Tezina.Ucenik) {
			OduzimanjeNivo1();
				
		}else if (GeneratorJednacine.TezinaOduzimanje == Tezina.Srednji) {
			OduzimanjeNivo2();
				
					
		}else if (GeneratorJednacine.TezinaOduzimanje == Tezina.Gimnazijalac) {
			OduzimanjeNivo3();

			
		}else{
			OduzimanjeNivo4();
		}

		PosaljiRezultat ();
	}
	public void OduzimanjeNivo1()
	{
		

			Umanjenik=Random.Range(4,11);	
			// Range excludes its top, so Umanjilac runs from 2 to Umanjenik-2 and the difference
			// is at least 2; for Umanjenik 4 the only choice is 2.
			Umanjilac =Random.Range(2,Umanjenik-1); // troba da musi da bude veci od 0
			Rezultat=Umanjenik-Umanjilac;
			
			Lazni1=Umanjenik;
		if(RandomJe())
			Lazni11=Umanjilac+1;
		else
			Lazni11=Umanjilac-1;
			
		if(RandomJe())
			Lazni2=Umanjenik+2;
		else
			Lazni2=Umanjenik-1;
			
			Lazni22=Umanjilac;














	}
	public void OduzimanjeNivo2()
	{
	
			Umanjenik=Random.Range(11,20);	
			Umanjilac =Random.Range(2,Umanjenik-1); // troba da musi da bude veci od 0
			Rezultat=Umanjenik-Umanjilac;
			
			Lazni1=Umanjenik;
		if(RandomJe())
			Lazni11=Umanjilac+1;
		else
			Lazni11=Umanjilac-1;
			
		if(RandomJe())
			Lazni2=Umanjenik+2;
		else
			Lazni2=Umanjenik-2;
			
			Lazni22=Umanjilac;
	
		
	}
	public void OduzimanjeNivo3()
	{
		
		Umanjenik=Random.Range(30,89);	
		// Umanjilac runs from 11 to Umanjenik-13, so the difference is at least 13 and
		// Umanjilac-10 stays at least 1.
		Umanjilac =Random.Range(11,Umanjenik-12); // troba da musi da bude veci od 0
		Rezultat=Umanjenik-Umanjilac;
		
		Lazni1=Umanjenik;
		if(RandomJe())
			Lazni11=Umanjilac+10;
		else
			Lazni11=Umanjilac-10;
		
		if(RandomJe())
			Lazni2=Umanjenik+5;
		else
			Lazni2=Umanjenik-5;
		
		Lazni22=Umanjilac;
		

		
	}

	public void OduzimanjeNivo4()
	{
		
		Umanjenik=Random.Range(101,1000);	
		// Umanjilac runs from 30 to Umanjenik-21, so the difference is at least 21 and a shift of
		// 10 keeps Umanjilac at least 20.
		Umanjilac =Random.Range(30,Umanjenik-20); 
		Rezultat=Umanjenik-Umanjilac;
		
		Lazni1=Umanjenik;
		if(RandomJe())
			Lazni11=Umanjilac+10;
		else
			Lazni11=Umanjilac-10;
		
		if(RandomJe())
			Lazni2=Umanjenik+20;
		else
			Lazni2=Umanjenik-20;
		
		Lazni22=Umanjilac;
		
		
		
	}
	
	public void PosaljiRezultat()
	{

		
		string lazni1;
		string lazni2;
		
		string prviRed=Umanjenik+" - "+Umanjilac;
		
		
		// The terms are never swapped, since reversing a subtraction would change its value.
		lazni1=Lazni1+" - "+Lazni11;
		
		lazni2=Lazni2+" - "+Lazni22;	
		
		
		
		string[] rez = {prviRed,lazni1,lazni2,Rezultat+""};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",rez);
		
		
	}
	
}
