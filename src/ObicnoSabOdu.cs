/*
 * Builds random expressions of the form a + b - c at one of four difficulty levels, along with two
 * near-miss wrong answers, and sends them to the scene object named GeneratorJednacine.
 * GenerishiSabiranje picks the level and calls one SabiranjeNivo method, which fills the shared
 * fields. It then calls PosaljiRezultat, which reads those fields, so the level method has to run
 * before the send.
 */
using UnityEngine;
using ArabicSupport;
using System;

public class ObicnoSabOdu : MonoBehaviour
{
	private int PrviSabirak;
	private int DrugiSabirak;
	private int TreciStoOduzima;
	private int Rezultat;
	private int Lazni1;
	private int Lazni2;
	
	/// <summary>
	/// Range(0,100) yields 0 to 99, and 50 of those values are below 50, so this returns true half
	/// the time.
	/// </summary>
	public bool RandomJe()//bool cisto da bi se vratila boolova promena
	{
        if(UnityEngine.Random.Range(0,100) < 50)
        {
            return true;
        }
        return false;
	}

	public void GenerishiSabiranje()
	{
		// Uses the lower of the addition and subtraction difficulty settings. Any value other than
		// the first three falls through to level 4.
		int TezinaSabirihOduzetih = GeneratorJednacine.TezinaSabiranje;
		if(GeneratorJednacine.TezinaSabiranje > GeneratorJednacine.TezinaOduzimanje)
		{
			TezinaSabirihOduzetih = GeneratorJednacine.TezinaOduzimanje;
		}
		if(TezinaSabirihOduzetih == Tezina.Ucenik)
		{
			SabiranjeNivo1();
		}
		else if(TezinaSabirihOduzetih == Tezina.Srednji)
		{
			SabiranjeNivo2();
		}
		else if(TezinaSabirihOduzetih == Tezina.Gimnazijalac)
		{
			SabiranjeNivo3();
		}
		else
		{
			SabiranjeNivo4();
		}
		
		PosaljiRezultat();
	}
	
	public void SabiranjeNivo1()
	{
		PrviSabirak = UnityEngine.Random.Range(4,8);
		// The exclusive upper bound keeps the sum at 10 or less. For example, with PrviSabirak 5
		// the second term is 2 to 5.
		DrugiSabirak = UnityEngine.Random.Range(2,(11-PrviSabirak));
		// Subtracting at most the sum minus one keeps Rezultat between 1 and 8. For example, 5 + 3
		// - 6 gives 2.
		TreciStoOduzima = UnityEngine.Random.Range(2,(PrviSabirak+DrugiSabirak));
		Rezultat = PrviSabirak + DrugiSabirak - TreciStoOduzima;
		if(RandomJe())
		{
			if(Rezultat < 10)
			{
				Lazni1 = Rezultat+1;
			}
			else
			{
				Lazni1 = Rezultat-1;
			}
		}
		else
		{
			Lazni1 = Rezultat-1;
		}
		if(RandomJe())
		{
			if(Rezultat < 9)
			{
				Lazni2 = Rezultat+2;
			}
			else
			{
				Lazni2 = Rezultat-2;
			}
		}
		else
		{
			if(Rezultat > 1)
			{
				Lazni2 = Rezultat-2;
			}
			else
			{
				Lazni2 = Rezultat+2;
			}
		}
	}
	
	public void SabiranjeNivo2()
	{
		
		PrviSabirak = UnityEngine.Random.Range(6,15);
		// Same pattern as level 1, with the sum capped at 20.
		DrugiSabirak = UnityEngine.Random.Range(2,(21-PrviSabirak));
		TreciStoOduzima = UnityEngine.Random.Range(2,(PrviSabirak+DrugiSabirak));
		Rezultat = PrviSabirak + DrugiSabirak - TreciStoOduzima;
		if(RandomJe())
		{
			if(Rezultat < 19)
			{
				Lazni1 = Rezultat+1;
			}
			else
			{
				Lazni1 = Rezultat-1;
			}
		}
		else
		{
			Lazni1 = Rezultat-1;
		}
		if(RandomJe())
		{
			if(Rezultat < 18)
			{
				Lazni2 = Rezultat+2;
			}
			else
			{
				Lazni2 = Rezultat-2;
			}
		}
		else
		{
			Lazni2 = Rezultat-2;
		}
	}
	
	public void SabiranjeNivo3()
	{
		PrviSabirak = UnityEngine.Random.Range(11,80);
		DrugiSabirak = UnityEngine.Random.Range(11,(101-PrviSabirak));
		TreciStoOduzima = UnityEngine.Random.Range(10,(PrviSabirak+DrugiSabirak));
		Rezultat = PrviSabirak + DrugiSabirak - TreciStoOduzima;
		// Combines the last digits of the three terms. For 27 + 35 - 14 this is 7 + 5 - 4 = 8,
		// which is below 10.
		int jedinice = PrviSabirak%10 + DrugiSabirak%10 - TreciStoOduzima%10;
		if(jedinice < 10)
		{
			if(RandomJe())
			{
				if(Rezultat < 90)
				{
					// The first wrong answer is off by exactly ten.
					Lazni1 = Rezultat+10;
				}
				else
				{
					Lazni1 = Rezultat-10;
				}
			}
			else
			{
					Lazni1 = Rezultat-10;
			}
			if(RandomJe())
			{
				Lazni2 = Rezultat-2;
			}
			else
			{
				Lazni2 = Lazni1-2;
			}
		}
		else
		{
			if(RandomJe())
			{
				if(Rezultat < 90)
				{
					Lazni1 = Rezultat+10;
				}
				else
				{
					Lazni1 = Rezultat-10;
				}
			}
			else
			{
				Lazni1 = Rezultat-10;
			}
			if(RandomJe())
			{
				if(RandomJe())
				{
					Lazni2 = Rezultat+2;
				}
				else
				{
					Lazni2 = Rezultat-2;
				}
			}
			else
			{
				if(RandomJe())
				{
					Lazni2 = Lazni1+2;
				}
				else
				{
					Lazni2 = Lazni1-2;
				}
			}
		}
	}
	
	public void SabiranjeNivo4()
	{
		
		PrviSabirak = UnityEngine.Random.Range(121,656);
		DrugiSabirak = UnityEngine.Random.Range(121,(1001-PrviSabirak));
		TreciStoOduzima = UnityEngine.Random.Range(101,(PrviSabirak+DrugiSabirak));
		Rezultat = PrviSabirak + DrugiSabirak - TreciStoOduzima;
		// Does the same check on the last two digits, against 100. Below 100, the first wrong
		// answer is off by ten; otherwise it is off by a hundred.
		int jedinice = PrviSabirak%100 + DrugiSabirak%100 - TreciStoOduzima%100;
		if(jedinice < 100)
		{
			if(RandomJe())
			{
				Lazni1 = Rezultat+10;
			}
			else
			{
				Lazni1 = Rezultat-10;
			}
			if(RandomJe())
			{
				Lazni2 = Rezultat+20;
			}
			else
			{
				Lazni2 = Rezultat-20;
			}
		}
		else
		{
			if(RandomJe())
			{
				Lazni1 = Rezultat+100;
			}
			else
			{
					Lazni1 = Rezultat-100;
			}
			if(RandomJe())
			{
				Lazni2 = Rezultat+20;
			}
			else
			{
				Lazni2 = Rezultat-20;
			}
		}
	}
	
	public void PosaljiRezultat()
	{
		// The two added terms are listed in swapped order, which leaves the value equal to
		// Rezultat.
		string jedn = (DrugiSabirak.ToString() + " + " + PrviSabirak.ToString() + " - " + TreciStoOduzima.ToString());
		// Order matters to the receiver: the correct answer, the two wrong answers, then the
		// expression text.
		string[] poslati = new string[]{Rezultat.ToString(),Lazni1.ToString(),Lazni2.ToString(), jedn};

        GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat",poslati);
	}
}
