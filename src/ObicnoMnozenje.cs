/*
 * Generates a multiplication task shown as "a x b" with two wrong answers shaped after common
 * slips. GenerishiMnozenje picks a level by the multiplication difficulty in GeneratorJednacine.
 * The level draws both factors and calls one distractor helper, chosen by whether a factor is 10,
 * 5 or 2. PosaljiRezultat then sends the result to the GeneratorJednacine object.
 */
using UnityEngine;


public class ObicnoMnozenje : MonoBehaviour {

	int Cinilac1;
	int Cinilac2;
	int Rezultat;

	int Lazni1;
	int Lazni2;
	
	public bool RandomJe(){
		if(Random.Range(0,100)<50)
			return true;
		else
			return false;
	}

	public void GenerishiMnozenje(){
		
		if(GeneratorJednacine.TezinaMnozenje==Tezina.Ucenik){
			MnozenjeNivo1();
		}else if(GeneratorJednacine.TezinaMnozenje==Tezina.Srednji){
			MnozenjeNivo2();
		}else if(GeneratorJednacine.TezinaMnozenje==Tezina.Gimnazijalac){
			MnozenjeNivo3();
		}
		PosaljiRezultat();
	}
	
	/// <summary>
	/// This assumes Cinilac2 is 10. Lazni1 adds the factors instead of multiplying them, and Lazni2
	/// is an entry of the 10 table one or two rows away; for example, 7 x 10 gives 17 and one of
	/// 50, 60, 80 or 90.
	/// </summary>
	public void GenerishiLazni10(){
		Lazni1=Cinilac1+Cinilac2;
		if(RandomJe()){
			if(RandomJe()){
				Lazni2=(Cinilac1+1)*10;
			}else{
				Lazni2=(Cinilac1-1)*10;
			}
		}else{
				if(RandomJe()){
					Lazni2=(Cinilac1+2)*10;
				}else{
					Lazni2=(Cinilac1-2)*10;
				}
		}
	}
	
	/// <summary>
	/// This assumes Cinilac2 is 5, so the wrong answers are 5-table entries two and four rows away;
	/// for example, 6 x 5 gives 20 or 40, and 10 or 50.
	/// </summary>
	public void GenerishiLazni5(){
	if(RandomJe()){
		Lazni1=(Cinilac1+2)*5;
	}else{
		Lazni1=(Cinilac1-2)*5;
	}
	if(RandomJe()){
			Lazni2=(Cinilac1+4)*5;
	}else{
		Lazni2=(Cinilac1-4)*5;
	}
	}
	
	public void GenerishiLazni2(){
	if(RandomJe()){
			Lazni1=(Cinilac1+2)*2;
	}else{
		Lazni1=(Cinilac1-2)*2;
	}
	if(RandomJe()){
			Lazni2=(Cinilac1+1)*2;
	}else{
		Lazni2=(Cinilac1-1)*2;
	}
	}
	
	public void GenerishiLazni(){
		// The wrong answers are neighbouring table entries. For equal factors, one is fixed up and
		// one down, since 6 x 6, for example, could otherwise give 42 twice.
		if(Cinilac1!=Cinilac2){
			if(RandomJe()){
				Lazni1=(Cinilac1+1)*(Cinilac2);
			}else{
				Lazni1=(Cinilac1-1)*(Cinilac2);
			}
			if(RandomJe()){
				Lazni2=(Cinilac2+1)*(Cinilac1);
			}else{
				Lazni2=(Cinilac2-1)*(Cinilac1);
			}
		}else{
			Lazni1=(Cinilac1+1)*(Cinilac2);
			Lazni2=(Cinilac2-1)*(Cinilac1);
		}
	}
	
	public void MnozenjeNivo1(){
		// Two coin flips give Cinilac2 the value 1, 2, 5 or 10 with equal chance, and the
		// distractor helper is chosen from that value.
		if(RandomJe()){
			if(RandomJe()){
				Cinilac2=1;
		}else{
				Cinilac2=2;
		}
		}else{
			if(RandomJe()){
				Cinilac2=5;
			}else{
				Cinilac2=10;
			}
		}
		Cinilac1= Random.Range( 4,9); 
		Rezultat=Cinilac1*Cinilac2; 
		
		if(Cinilac2==10){
			GenerishiLazni10();
		}else if(Cinilac2==5){
			GenerishiLazni5();
		}else if(Cinilac2==2){
				GenerishiLazni2();
		}else{
			GenerishiLazni();
		}
		
	}
	
	public void MnozenjeNivo2(){
		
		Cinilac1= Random.Range( 4,11); 
		Cinilac2= Random.Range( 4,9); 
		Rezultat=Cinilac1*Cinilac2; 
		
		if(Cinilac2==10){
			GenerishiLazni10();
		}else if(Cinilac2==5){
			GenerishiLazni5();
		}else if(Cinilac2==2){
			GenerishiLazni2();
		}else if(Cinilac1==10){
				// Swapping puts the 10, 5 or 2 into Cinilac2, which the helpers assume; the
				// question text shows the swapped order too.
				int Temp = Cinilac1;
				Cinilac1 = Cinilac2;
				Cinilac2 = Temp;
				GenerishiLazni10();
		}else if(Cinilac1==5){
				int Temp = Cinilac1;
				Cinilac1 = Cinilac2;
				Cinilac2 = Temp;
			GenerishiLazni5();
		}else if(Cinilac1==2){
				int Temp = Cinilac1;
				Cinilac1 = Cinilac2;
				Cinilac2 = Temp;
				GenerishiLazni2();
		}else{
			GenerishiLazni();
		}
		
	}
	
	public void MnozenjeNivo3(){
		
		Cinilac1= Random.Range( 4,26); 
		Cinilac2= Random.Range( 4,26); 
		Rezultat=Cinilac1*Cinilac2; 
		
		
		if(Cinilac2==10){
			GenerishiLazni10();
		}else if(Cinilac2==5){
			GenerishiLazni5();
		}else if(Cinilac2==2){
			GenerishiLazni2();
		}else if(Cinilac1==10){
				int Temp = Cinilac1;
				Cinilac1 = Cinilac2;
				Cinilac2 = Temp;
				GenerishiLazni10();
		}else if(Cinilac1==5){
				int Temp = Cinilac1;
				Cinilac1 = Cinilac2;
				Cinilac2 = Temp;
			GenerishiLazni5();
		}else if(Cinilac1==2){
				int Temp = Cinilac1;
				Cinilac1 = Cinilac2;
				Cinilac2 = Temp;
				GenerishiLazni2();
		}else{
			GenerishiLazni();
		}
	}

	public void  PosaljiRezultat(){
		
		string Prikazi=Cinilac1+" x "+Cinilac2;
		string[]Rezultati={Rezultat.ToString(),Lazni1.ToString(),Lazni2.ToString(),Prikazi};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",Rezultati);
		
		
	}





}
