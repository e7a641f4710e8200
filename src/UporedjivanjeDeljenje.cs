/*
 * Generates four division expressions for a comparison task. The first and last share the quotient
 * Rezultat but use different divisors, while the middle two are built from the first with a
 * shifted divisor or dividend. GenerishiDeljenje picks a level by the division difficulty in
 * GeneratorJednacine, the level fills the shared fields, and PosaljiRezultat formats and sends
 * them to the GeneratorJednacine object.
 */
using UnityEngine;

public class UporedjivanjeDeljenje : MonoBehaviour {

	int Deljenik;
	int Delilac;
	int Deljenik2;
	int Delilac2;
	int Rezultat;
	int Lazni1;
	int Lazni2;

	int fake1;
	int fake2;
	int fake3;
	int fake4;
	/// <summary>
	/// This starts true so the divisor loop runs at least once, and each level sets it back to true
	/// after the loop.
	/// </summary>
	bool Isti=true;
	

	public bool RandomJe(){
		if(Random.Range(0,100)<50)
			return true;
		else
			return false;
	}
	
	
	
	public void GenerishiDeljenje(){
		
		if(GeneratorJednacine.TezinaDeljenje==Tezina.Ucenik){
			DeljenjeNivo1();
		}else if(GeneratorJednacine.TezinaDeljenje==Tezina.Srednji){
			DeljenjeNivo2();
		}else if(GeneratorJednacine.TezinaDeljenje==Tezina.Gimnazijalac){
			DeljenjeNivo3();
		}
		PosaljiRezultat();
	}

	/// <summary>
	/// This draws Delilac2 from a range set by tezina (3..6, 3..9 or 3..22) and clears Isti once
	/// the value differs from Delilac.
	/// </summary>
	public void NadjiDelilac(int tezina){
		if(tezina==0)
			Delilac2=Random.Range(3,7);
		else if(tezina==1)
			Delilac2=Random.Range(3,10);
		else if(tezina==2)
			Delilac2=Random.Range(3,23);
		
			if(Delilac2==Delilac)
				Isti=true;
			else
				Isti=false;


	}
	
	public void DeljenjeNivo1(){
		
		if(RandomJe()){
			if(RandomJe()){
				Delilac=1;
			}else{
				Delilac=2;
			}
		}else{
			if(RandomJe()){
				Delilac=5;
			}else{
				Delilac=10;
			}
		}
		Rezultat= Random.Range( 4,9); 
		Deljenik=Rezultat*Delilac; 
		// This redraws until the second divisor differs from the first; with a divisor of 5, for
		// example, every draw of 5 repeats.
		while(Isti)
			NadjiDelilac(0);
		Isti=true;

		Deljenik2=Rezultat*Delilac2; 

		fake1=Deljenik;
		// With divisor 1 or 2, subtracting 2 would make the distractor's divisor negative or 0, so
		// it adds 2.
		if(RandomJe()||Delilac<=2){
			fake2=Delilac+2;
		}else{
			fake2=Delilac-2;
		}
		if(RandomJe()){
			// fake3 moves the dividend by one divisor, so when fake4 equals Delilac its quotient
			// is Rezultat plus or minus one.
			fake3=Deljenik+Delilac;
		}else{
			fake3=Deljenik-Delilac;
		}
		if(RandomJe()){
			fake4=Delilac;
		}else{
			fake4=Delilac+2;
			// This keeps the divisor apart from fake2 when both would be Delilac+2.
			if(fake4==fake2)
				fake4--;
		}
	}
	
	
	public void DeljenjeNivo2(){
		
		Delilac= Random.Range( 4,9); 
		Rezultat= Random.Range( 4,9); 
		Deljenik=Rezultat*Delilac; 
		while(Isti)
			NadjiDelilac(1);
		Isti=true;
		Deljenik2=Rezultat*Delilac2; 

		fake1=Deljenik;
		if(RandomJe()||Delilac==1){
			fake2=Delilac+2;
		}else{
			fake2=Delilac-2;
		}
		if(RandomJe()){
			fake3=Deljenik+Delilac;
		}else{
			fake3=Deljenik-Delilac;
		}
		if(RandomJe()){
			fake4=Delilac;
		}else{
			fake4=Delilac+2;
			if(fake4==fake2)
				fake4--;
		}
	}
	
	public void DeljenjeNivo3(){
		
		Delilac= Random.Range( 9,26); 
		Rezultat= Random.Range( 9,26);  
		Deljenik=Rezultat*Delilac;
		while(Isti)
			NadjiDelilac(2);
		Isti=true;
		Deljenik2=Rezultat*Delilac2;

		fake1=Deljenik;
		if(RandomJe()||Delilac==1){
			fake2=Delilac+2;
		}else{
			fake2=Delilac-2;
		}
		if(RandomJe()){
			fake3=Deljenik+Delilac;
		}else{
			fake3=Deljenik-Delilac;
		}
		if(RandomJe()){
			fake4=Delilac;
		}else{
			fake4=Delilac+2;
			if(fake4==fake2)
				fake4--;
		}
	}
	
	public void  PosaljiRezultat(){
		
		// A shifted divisor can give the distractor the same quotient (e.g. 30 ÷ 6 for 25 ÷ 5);
		// it then keeps the true divisor, so its quotient is one off.
		if(fake3==Rezultat*fake4)
			fake4=Delilac;
		string s1=Deljenik+" ÷ "+Delilac;
		string s2=fake1+" ÷ "+fake2;
		string s3=fake3+" ÷ "+fake4;
		string s4=Deljenik2+" ÷ "+Delilac2;
		string[]Rezultati={s1,s2,s3,s4};
		GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",Rezultati);
		
		
	}
}
