/*
 * Generates a missing-factor question: Cinilac2 is shown next to a blank and the product, and
 * Cinilac1 is the answer. Each level method draws the factors, then calls one of four wrong-answer
 * methods chosen by whether a factor is 10, 5 or 2. Those methods build Lazni1 and Lazni2 from the
 * current Cinilac1, so any swap of the factors has to happen before them.
 */
using UnityEngine;

public class NepoznatoMnozenje : MonoBehaviour {


	int Cinilac1;
	int Cinilac2;
	int Rezultat;
	int Lazni1;
	int Lazni2;
	
	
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
	
	public void GenerishiLazni10()
	{
	
		// A factor three away from Cinilac1, so it never meets Lazni2's shift of 1 or 2. For example,
		// 7 x 10 = 70 gives 10 as a wrong answer.
		Lazni1=Cinilac1+3;	
		
		if(RandomJe())
		{
			if(RandomJe())
				Lazni2=Cinilac1+1;
			else
				Lazni2=Cinilac1-1;
			
		}else{
			if(RandomJe())
				Lazni2=Cinilac1+2;
			else
				Lazni2=Cinilac1-2;
		}
		
		
	}
	public void GenerishiLazni5()
	{
		
		// With the shown factor 5, offsets of 2 and 4 move the wrong products by 10 and 20: 6 x 5
		// = 30 gets 4 or 8 and 2 or 10.
		if (RandomJe())
			Lazni1=Cinilac1+2;
		else
			Lazni1=Cinilac1-2;
		
		if (RandomJe())
			Lazni2 = Cinilac1 + 4;
		else 
			Lazni2 = Cinilac1 - 4;
		
		
	}
	public void GenerishiLazni2()
	{
		
		
		if (RandomJe())
			Lazni1 =Cinilac1 + 2;
		else
			Lazni1 = Cinilac1 - 2;

		if (RandomJe())
			Lazni2 = Cinilac1 + 1;
		else 
			Lazni2 = Cinilac1 - 1;
		
	}
	/// <summary>
	/// In each of the four wrong-answer methods the two offsets differ in size, so the wrong
	/// answers differ from each other and from Cinilac1.
	/// </summary>
	public void GenerishiLazni()
	{
		if (RandomJe())
			Lazni1 = Cinilac1 + 1;		
		else
			Lazni1 = Cinilac1 - 1;
		
		if (RandomJe())
			Lazni2 = Cinilac1 + 2;
		else 
			Lazni2 = Cinilac1 - 2;
		
		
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
		
		// Cinilac2 is the shown factor, so the wrong answers follow it; a 1 takes the default
		// offsets of 1 and 2.
		if(Cinilac2==10)
			GenerishiLazni10();
		else if(Cinilac2==5)
			GenerishiLazni5();
		else if (Cinilac2==2)
			GenerishiLazni2();
		else 
			GenerishiLazni();
		
		
		
		
	}
	
	public void MnozenjeNivo2()
	{


		Cinilac1 = Random.Range (4, 11);
		Cinilac2 = Random.Range (4, 9);
		Rezultat = Cinilac1 * Cinilac2;
		
		
		if(Cinilac2==10) 
			GenerishiLazni10();
		else if(Cinilac2==5)
			GenerishiLazni5();
		else if (Cinilac2==2)
			GenerishiLazni2();
		else if( Cinilac1==10)
		{
			// Cinilac1 is 10 while Cinilac2 is not 10, 5 or 2, so the two trade places: the
			// product is unchanged and 10 becomes the shown factor. Because Cinilac2 is tested
			// first, 10 and 5 keep the 5 shown.
			int temp = Cinilac1;
			Cinilac1 = Cinilac2;
			Cinilac2 =temp;
			GenerishiLazni10();
		}else if( Cinilac1==5){
			int temp = Cinilac1;
			Cinilac1 = Cinilac2;
			Cinilac2 =temp;
			GenerishiLazni5();
		}else if( Cinilac1==2){
			int temp = Cinilac1;
			Cinilac1 = Cinilac2;
			Cinilac2 =temp;
			GenerishiLazni2();
		}else
			GenerishiLazni();
		




	}
	public void MnozenjeNivo3()
	{

		Cinilac1 = Random.Range (4, 26);
		Cinilac2 = Random.Range (4, 26);
		Rezultat = Cinilac1 * Cinilac2;
		
		
		if(Cinilac2==10) 
			GenerishiLazni10();
		else if(Cinilac2==5)
			GenerishiLazni5();
		else if (Cinilac2==2)
			GenerishiLazni2();
		else if( Cinilac1==10)
		{
			int temp = Cinilac1;
			Cinilac1 = Cinilac2;
			Cinilac2 =temp;
			GenerishiLazni10();
		}else if( Cinilac1==5){
			int temp = Cinilac1;
			Cinilac1 = Cinilac2;
			Cinilac2 =temp;
			GenerishiLazni5();
		}else if( Cinilac1==2){
			int temp = Cinilac1;
			Cinilac1 = Cinilac2;
			Cinilac2 =temp;
			GenerishiLazni2();
		}else
			GenerishiLazni();
		
		
	}
	
	public void PosaljiRezultat()
	{
		string Prikazi;
		// The blank goes before or after the shown factor at random; the answer is the same either
		// way.
		if(RandomJe())
			Prikazi=Cinilac2+" x ? = "+Rezultat;
		else
			Prikazi="? x "+Cinilac2+" = "+Rezultat;

		string[] rez = {Cinilac1+"",Lazni1+"",Lazni2+"",Prikazi};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",rez);
				
		
	}
	
}
