/*
 * Builds one decimal subtraction problem for the answer panel and hands it to the
 * GeneratorJednacine object. GenerishiOduzimanje first fills the minuend, subtrahend, result and
 * two wrong answers. The shared GeneratorJednacine.Tezina picks the mode: 0 uses a whole minuend
 * with a tenths subtrahend, 1 uses tenths and 2 uses hundredths. PosaljiRezultat then rounds the
 * values and sends them as four strings via SendMessage. The fields carry the values between those
 * two calls, so they must run in that order.
 */
using UnityEngine;
using System;

public class DecimalniOduzimanje : MonoBehaviour
{

    float Umanjilac;
    float Rezultat;

    float Umanjenik;
    float Lazni1;
    float Lazni2;

    // Dodaje ili oduzima.
    public bool RandomJe()
    {
        // Range(0, 100) yields 0 to 99, so values below 50 give an even chance of true.
        int rndm = UnityEngine.Random.Range(0, 100);
        if (rndm < 50)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// PosaljiRezultat alone would resend whatever problem the fields still hold.
    /// </summary>
    public void GenerishiOduzimanje()
    {
        OduzimanjeNivo1();

        PosaljiRezultat();
    }

    public void OduzimanjeNivo1()
    {
        if (GeneratorJednacine.Tezina == 0)
        {
            // Umanjenik = 4-10
            int randomUmanjenik = UnityEngine.Random.Range(4, 11);
            Umanjenik = randomUmanjenik;
            // nize da ne bude negativno
            int randomUmanjilac = UnityEngine.Random.Range(6, (int)((Umanjenik * 10) - 11));

            Umanjilac = (float)randomUmanjilac / 10;
            Rezultat = (Umanjenik - Umanjilac);

            // Lazni rezultat
            if (RandomJe())
            {
                Lazni1 = Rezultat + 0.1f;
            }
            else
            {
                Lazni1 = Rezultat - 0.1f;
            }

            // Lazni2 rezultat
            if (RandomJe())
            {
                Lazni2 = Rezultat + 1f;
            }
            else
            {
                Lazni2 = Rezultat -1f;
            }

        }
        else if (GeneratorJednacine.Tezina == 1)
        {
            // Umanjenik = 1.1 - 9.9
            int randomUmanjenik = UnityEngine.Random.Range(11, 100);

            Umanjenik = (float)randomUmanjenik / 10;

            int randomUmanjilac = UnityEngine.Random.Range(6, (int)((Umanjenik * 10) - 11));

            Umanjilac = (float)randomUmanjilac / 10;

            Rezultat = Umanjenik - Umanjilac;

            // Lazni1 is always one above the result. Lazni2 lands 0.2 away from either the result
            // or Lazni1, each picked by a coin flip.
            Lazni1 = Rezultat + 1f;

            if (RandomJe())
            {
                if (RandomJe())
                {
                    Lazni2 = Rezultat + 0.2f;

                }
                else
                {
                    Lazni2 = Rezultat - 0.2f;
                }
            }
            else
            {
                if (RandomJe())
                {
                    Lazni2 = Lazni1 + 0.2f;

                }
                else
                {
                    Lazni2 = Lazni1 - 0.2f;
                }
            }

        }
        else if (GeneratorJednacine.Tezina == 2)
        {
            // Umanjenik = 0.98 - 9.99, dve decimale
            int randomUmanjenik = UnityEngine.Random.Range(98, 1000);
            Umanjenik = (float)randomUmanjenik / 100;

            // Nije umanjilac 0
            int randomUmanjilac = UnityEngine.Random.Range(60, (int)((Umanjenik * 100) - 11));
            Umanjilac = (float)randomUmanjilac / 100;

            Rezultat = (Umanjenik - Umanjilac);


            if (RandomJe())
            {
                Lazni1 = Rezultat + 0.1f;

            }
            else
            {
                Lazni1 = Rezultat - 0.1f;
            }

            if (RandomJe())
            {
                Lazni2 = Rezultat + 0.2f;


            }
            else
            {
                Lazni2 = Rezultat - 0.2f;
            }

        }
    }

    public void PosaljiRezultat()
    {

        // Rounding to two decimals trims float error left by the divisions and the subtraction
        // before the values become strings.
        Lazni1 = (float)Math.Round(Lazni1, 2);
        Lazni2 = (float)Math.Round(Lazni2, 2);
        Umanjenik = (float)Math.Round(Umanjenik, 2);
        Umanjilac = (float)Math.Round(Umanjilac, 2);
        Rezultat = (float)Math.Round(Rezultat, 2);
        string jed2 = Umanjenik.ToString() + " - " + Umanjilac.ToString();
        // PrimiRezultat reads index 0 as the correct answer, 1 and 2 as distractors and 3 as the
        // equation text.
        string[] pom2 = new string[] { Rezultat.ToString(), Lazni1.ToString(), Lazni2.ToString(), jed2 };
        GameObject.Find("GeneratorJednacine").SendMessage("PrimiRezultat", pom2);

    }
}
