/*
 * Sets up one level tile from a packed number. The digits choose which of four pedestal objects
 * shows, whether the effect object is on, which Slicice picture is switched on and how many star
 * objects light up. PodesiSve splits the string into digits and hands them to PodesiNivo.
 */
using UnityEngine;

public class PodesiLevel : MonoBehaviour
{
    public GameObject[] Slicice;
    public GameObject[] Postolja;
    public GameObject Efekat;
    public GameObject[] Zvezde;

    void Start()
    {

    }

    public void PodesiSve(string poruka)
    {

        // Digits are read from the right: "312" gives stanje 2, tip 1 and zvezdice 3. Any digits
        // past the third are dropped, and int.Parse throws on text that is not an integer.
        int broj = int.Parse(poruka);
        int stanje = broj % 10;
        broj = broj / 10;
        int tip = broj % 10;
        broj = broj / 10;
        int zvezdice = broj % 10;

        PodesiNivo(stanje, tip, zvezdice);
    }

    public void PodesiNivo(int Stanje, int Tip, int Zvezdice)
    {
        // Each handled state leaves exactly one pedestal active. A Stanje other than 0, 1 or 2
        // leaves the pedestals and Efekat unchanged.
        if (Stanje == 0)
        {
            if (Tip < 2)
            {
                Postolja[0].SetActive(true);
                Postolja[1].SetActive(false);
                Postolja[2].SetActive(false);
                Postolja[3].SetActive(false);
            }
            else
            {
                Postolja[1].SetActive(true);
                Postolja[0].SetActive(false);
                Postolja[2].SetActive(false);
                Postolja[3].SetActive(false);
            }

            Efekat.SetActive(false);
        }
        else if (Stanje == 1)
        {
            Postolja[2].SetActive(true);
            Efekat.SetActive(false);
            Postolja[0].SetActive(false);
            Postolja[1].SetActive(false);
            Postolja[3].SetActive(false);
        }
        else if (Stanje == 2)
        {
            Postolja[3].SetActive(true);
            Efekat.SetActive(true);
            Postolja[0].SetActive(false);
            Postolja[1].SetActive(false);
            Postolja[2].SetActive(false);
        }

        // Tip indexes Slicice directly. Stars at indices 0 to Zvezdice - 1 are switched on, and
        // this method switches none off.
        Slicice[Tip].SetActive(true);

        for (int i = 0; i < Zvezdice; i++)
        {
            Zvezde[i].SetActive(true);
        }

    }

}
