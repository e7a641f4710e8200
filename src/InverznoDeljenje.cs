/*
 * Generates a reverse division question: the quotient Rezultat is shown and the player picks the
 * expression that gives it, against two expressions whose dividend is moved by 1 or 2.
 * GenerishiDeljenje fills the fields through the level method chosen by TezinaDeljenje, and
 * PosaljiRezultat then formats and sends them.
 */
using UnityEngine;

public class InverznoDeljenje : MonoBehaviour {

	int Deljenik;
	int Delilac;
	int Rezultat;
	int Lazni1;
	int Lazni2;
	int fake1;
	int fake2;
	int fake3;
	int fake4;
	
	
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
		

			
		// Two fair coin flips pick the divisor from 1, 2, 5 or 10, each with chance one quarter;
		// the quotient is 4 to 8, so 6 and 5 give 30 ÷ 5.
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

		fake2 = Delilac;
		fake4 = Delilac;
		
		
		if (RandomJe())
			fake1=Deljenik+1;
		else
			fake1=Deljenik-1;
		
		if (RandomJe())
			fake3=Deljenik+2;
		else
			fake3=Deljenik-2;
		
		

		
	}
	public void DeljenjeNivo2()
	{
		Delilac=Random.Range(4,9);	

		Rezultat = Random.Range (4, 9);
		Deljenik = Rezultat * Delilac;
		
		
		// The divisor may shift as well, to d-1 here and d+1 below, but the dividend always moves
		// too, so a wrong expression never divides back to Rezultat: each of the four shift
		// combinations would need Rezultat to be -2, -1, 1 or 2, and it is at least 4.
		if (RandomJe())
			fake2=Delilac;
		else
			fake2=Delilac-1;
		
		if (RandomJe())
			fake4=Delilac;
		else
			fake4=Delilac+1;
		
			
		if (RandomJe())
			fake1=Deljenik+1;
		else
			fake1=Deljenik-1;
		
		if (RandomJe())
			fake3=Deljenik+2;
		else
			fake3=Deljenik-2;
			
		
	}
	public void DeljenjeNivo3()
	{
		
		Delilac=Random.Range(9,26);	

		Rezultat = Random.Range (9, 26);
		Deljenik = Rezultat * Delilac;
		
		if (RandomJe())
			fake2=Delilac;
		else
			fake2=Delilac-1;
		
		if (RandomJe())
			fake4=Delilac;
		else
			fake4=Delilac+1;
		
		
		if (RandomJe())
			fake1=Deljenik+1;
		else
			fake1=Deljenik-1;
		
		if (RandomJe())
			fake3=Deljenik+2;
		else
			fake3=Deljenik-2;
		
	}
	
	public void PosaljiRezultat()
	{
		
	
		string lazni1;
		string lazni2;
		



		
		lazni1=fake1+" ÷ "+fake2;
		lazni2=fake3+" ÷ "+fake4;
		
		
		string prviRed;
		
		
		
		prviRed = Deljenik+" ÷ "+Delilac;
		
		// Slot 0 is the correct expression, slots 1 and 2 the wrong ones and slot 3 the number
		// shown.
		string[] rez = {prviRed,lazni1,lazni2,Rezultat+""};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",rez);
			
	}
	
}
