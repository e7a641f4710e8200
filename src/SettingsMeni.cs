/*
 * Drives the settings screen. On enable it rebuilds the language, sound and difficulty widgets
 * from PlayerPrefs and the static flags, and Update turns taps into changes. Difficulty and
 * language are written to PlayerPrefs as soon as they change. The music, sound and vibration flags
 * live in statics and are written only by SacuvajPodesavanja, when the screen is left through Back
 * or Escape. A language change also passes the new key to XMLParser and a voice id to
 * SkriptaZvuci1, then asks the parser to relabel the interface.
 */
using UnityEngine;

public class SettingsMeni : MonoBehaviour
{
    public GameObject[] TezinaDugmici;
    public GameObject[] DisableIkonice;
    public GameObject KontrolaMenija;
    string rez = string.Empty;

    public static int Jezik;

    public GameObject[] IkoniceJezici;
    public TextMesh ImeJezika;
    public TextMesh ImeJezika2;

    int BrojJezik;
    /// <summary>
    /// Imena and ImenaLok are parallel arrays: index i holds the displayed name and the stored key
    /// of the same language. Both have 26 entries, matching the fixed 26 in the loops, so
    /// IkoniceJezici needs at least 26 items.
    /// </summary>
    string[] Imena = new string[] { "English", "Français", "Español", "Pусский", "Deutsch", "Português", "العربية", "Nederlands", "Srpski", "Hrvatski", "Melayu", "Türk", "Italiano", "Indonesia", "Việt", "Eλληνικά", "Danske", "Български", "Čeština", "Suomi", "한국어", "Norsk", "Română", "Svenska", "Polski", "ภาษาไทย" };
    string[] ImenaLok = new string[] { "Engleski", "Francuski", "Spanski", "Ruski", "Nemacki", "Portugalski", "Arapski", "Holandski", "Srpski", "Hrvatski", "Malezijski", "Turski", "Italijanski", "Indonezanski", "Vijetnamski", "Grcki", "Danski", "Bugarski", "Ceski", "Finski", "Korejski", "Norveski", "Rumunski", "Svedski", "Poljski", "Tajlandski" };

    public GameObject[] TekstoviTezina;
    /// <summary>
    /// These are static, so their values outlive this component and persist between openings of the
    /// screen.
    /// </summary>
    public static bool Muzika = true;
    public static bool Zvuci = true;
    public static bool Vibracija = true;

    public XMLParser JezikSkripta;

    public GameObject RestoreDugme;

    /// <summary>
    /// Stores the purchase marker; this screen and the start screen only check that the key exists.
    /// The string argument is not read.
    /// </summary>
    public void PurchaseRestored(string nebitno)
    {
        PlayerPrefs.SetString("kupljeno", "jupi");
        RestoreDugme.SetActive(false);

    }

    void OnEnable()
    {

        if (PlayerPrefs.HasKey("kupljeno"))
        {
            RestoreDugme.SetActive(false);
        }

        int pom = 0;

        // GetString returns an empty string for a missing key. Then nothing matches, every icon is
        // hidden, pom stays 0 so the first name is shown, and BrojJezik keeps its previous value.
        string sacuvanJezik = PlayerPrefs.GetString("jezik");
        for (int i = 0; i < 26; i++)
        {
            if (ImenaLok[i] == sacuvanJezik)
            {
                IkoniceJezici[i].SetActive(true);
                pom = i;
                BrojJezik = i;

            }
            else
            {
                IkoniceJezici[i].SetActive(false);
            }
        }

        ImeJezika.text = Imena[pom];
        ImeJezika2.text = Imena[pom];

        // The name at index 6 is passed through ArabicFixer so it is shaped for display.
        // PromeniJezik repeats the same check.
        if (pom == 6)
        {
            ImeJezika.text = ArabicSupport.ArabicFixer.Fix(ImeJezika.text);
            ImeJezika2.text = ArabicSupport.ArabicFixer.Fix(ImeJezika2.text);
        }


        //	Bool Vrednosti
        if (Muzika == true)
        {
            DisableIkonice[0].SetActive(false);
        }
        else
        {
            DisableIkonice[0].SetActive(true);
        }

        if (Zvuci == true)
        {
            DisableIkonice[1].SetActive(false);
        }
        else
        {
            DisableIkonice[1].SetActive(true);
        }
        //End

        int t = PlayerPrefs.GetInt("Tezina");
        // A missing key reads as 0. Any value outside 1 to 3 leaves the three difficulty buttons
        // as they were.
        if (t == 1)
        {
            TezinaDugmici[0].SetActive(true);
            TezinaDugmici[1].SetActive(false);
            TezinaDugmici[2].SetActive(false);
        }
        else if (t == 2)
        {
            TezinaDugmici[0].SetActive(false);
            TezinaDugmici[1].SetActive(true);
            TezinaDugmici[2].SetActive(false);
        }
        else if (t == 3)
        {
            TezinaDugmici[0].SetActive(false);
            TezinaDugmici[1].SetActive(false);
            TezinaDugmici[2].SetActive(true);
        }

    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {

            // Saving first puts the flags in PlayerPrefs before control moves to the menu state
            // "0".
            SacuvajPodesavanja();
            KontrolaMenija.SendMessage("PromeniStanje", "0");

        }



        if (Input.GetMouseButtonDown(0))
        {
            // Uses the same press/release name match as the other screens; the action runs only on
            // release over the same object.
            rez = RaycastFunct(Input.mousePosition);
            if (rez != string.Empty)
            {
                AnimateButton(GameObject.Find(rez), 1);
            }
        }

        if (Input.GetMouseButtonUp(0) && rez != string.Empty)
        {
            AnimateButton(GameObject.Find(rez), 2);

            string rez2 = RaycastFunct(Input.mousePosition);

            if (rez == rez2)
            {

                switch (rez2)
                {
                    case "BackDugme":
                        SacuvajPodesavanja();
                        KontrolaMenija.SendMessage("PromeniStanje", "0");
                        break;

                    case "LanguageDugme":
                        PromeniJezik();
                        break;

                    // Each difficulty button saves 1, 2 or 3 at once and shows only its own
                    // highlight, the same mapping OnEnable uses to restore it.
                    case "1EasyDugme":
                        PlayerPrefs.SetInt("Tezina", 1);
                        TezinaDugmici[0].SetActive(true);
                        TezinaDugmici[1].SetActive(false);
                        TezinaDugmici[2].SetActive(false);
                        break;

                    case "2NormalDugme":
                        PlayerPrefs.SetInt("Tezina", 2);
                        TezinaDugmici[0].SetActive(false);
                        TezinaDugmici[1].SetActive(true);
                        TezinaDugmici[2].SetActive(false);
                        break;

                    case "3HardDugme":
                        PlayerPrefs.SetInt("Tezina", 3);
                        TezinaDugmici[0].SetActive(false);
                        TezinaDugmici[1].SetActive(false);
                        TezinaDugmici[2].SetActive(true);
                        break;

                    // Restore asks the store; PurchaseRestored hides the button when the result
                    // arrives.
                    case "RestoreDugme":
                        GameObject.Find("VideoReklame").SendMessage("VratiKupovinu");
                        break;

                    // Flips the static flag and its disabled icon, then sends the new value to
                    // HolderZvuci so the background track follows immediately.
                    case "MusicDugme":
                        if (Muzika == true)
                        {
                            DisableIkonice[0].SetActive(true);
                            Muzika = false;
                        }
                        else
                        {
                            DisableIkonice[0].SetActive(false);
                            Muzika = true;
                        }

                        GameObject.Find("HolderZvuci").SendMessage("TooglePozadinska", Muzika);
                        break;

                    // The sound toggle changes only the flag and its icon. The flag reaches
                    // PlayerPrefs later, through SacuvajPodesavanja.
                    case "SoundsDugme":
                        if (Zvuci == true)
                        {
                            DisableIkonice[1].SetActive(true);
                            Zvuci = false;
                        }
                        else
                        {
                            DisableIkonice[1].SetActive(false);
                            Zvuci = true;
                        }

                        break;

                    case "PrivacyDugme":
                        Application.OpenURL("https://www.studio.example/privacy-policy-for-free-apps/");
                        break;

                }

            }

        }


    }//End Update

    public void PromeniJezik()
    {
        // Steps to the next language and wraps: from 25 the increment gives 26, which resets to 0.
        BrojJezik++;

        if (BrojJezik == 26)
        {
            BrojJezik = 0;
        }

        for (int i = 0; i < 26; i++)
        {
            if (i == BrojJezik)
            {
                IkoniceJezici[i].SetActive(true);
            }
            else
            {
                IkoniceJezici[i].SetActive(false);
            }
        }

        ImeJezika.text = Imena[BrojJezik];
        ImeJezika2.text = Imena[BrojJezik];

        if (BrojJezik == 6)
        {
            ImeJezika.text = ArabicSupport.ArabicFixer.Fix(ImeJezika.text);
            ImeJezika2.text = ArabicSupport.ArabicFixer.Fix(ImeJezika2.text);
        }

        // The static key and the saved key are set before JezikSkripta.PromeniJezik runs at the
        // end, because the parser reads XMLParser.jezik to choose which texts to load.
        XMLParser.jezik = ImenaLok[BrojJezik];
        PlayerPrefs.SetString("jezik", ImenaLok[BrojJezik]);

        // Maps the language index to a voice-over id; languages not listed use id 0.
        if (BrojJezik == 1)
        {
            SkriptaZvuci1.JezikID = 3;
        }
        else if (BrojJezik == 2)
        {
            SkriptaZvuci1.JezikID = 2;
        }
        else if (BrojJezik == 3)
        {
            SkriptaZvuci1.JezikID = 6;
        }
        else if (BrojJezik == 4)
        {
            SkriptaZvuci1.JezikID = 1;
        }
        else if (BrojJezik == 5)
        {
            SkriptaZvuci1.JezikID = 5;
        }
        else if (BrojJezik == 11)
        {
            SkriptaZvuci1.JezikID = 7;
        }
        else if (BrojJezik == 12)
        {
            SkriptaZvuci1.JezikID = 4;
        }

        else if (BrojJezik == 16)
        {
            SkriptaZvuci1.JezikID = 8;
        }
        else if (BrojJezik == 6)
        {
            SkriptaZvuci1.JezikID = 9;
        }
        else if (BrojJezik == 15)
        {
            SkriptaZvuci1.JezikID = 10;
        }
        else if (BrojJezik == 13)
        {
            SkriptaZvuci1.JezikID = 11;
        }
        else if (BrojJezik == 24)
        {
            SkriptaZvuci1.JezikID = 12;
        }
        else if (BrojJezik == 25)
        {
            SkriptaZvuci1.JezikID = 13;
        }
        else
        {
            SkriptaZvuci1.JezikID = 0;
        }


        JezikSkripta.PromeniJezik();

        // Saved after the mapping so the stored id matches the language just chosen.
        PlayerPrefs.SetInt("IDJezik", SkriptaZvuci1.JezikID);

    }

    public void SacuvajPodesavanja()
    {
        // Each flag is stored as "a" for true and "b" for false.
        if (Muzika == true)
        {
            PlayerPrefs.SetString("Muzika", "a");
        }
        else
        {
            PlayerPrefs.SetString("Muzika", "b");
        }

        if (Zvuci == true)
        {
            PlayerPrefs.SetString("Zvuci", "a");
        }
        else
        {
            PlayerPrefs.SetString("Zvuci", "b");
        }


        if (Vibracija == true)
        {
            PlayerPrefs.SetString("Vibracija", "a");
        }
        else
        {
            PlayerPrefs.SetString("Vibracija", "b");
        }
    }

    /// <summary>
    /// Only objects whose name contains "Dugme" animate. Release rewinds DugmeScale by playing it
    /// backwards from its end.
    /// </summary>
    void AnimateButton(GameObject btn, int Onoff)
    {
        if (Onoff == 1)
        {
            if (btn.name.Contains("Dugme"))
            {
                GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme", 1);

                btn.GetComponent<Animation>()["DugmeScale"].speed = 1f;
                btn.GetComponent<Animation>().Play("DugmeScale");

            }
        }
        else
        {
            if (btn.name.Contains("Dugme"))
            {
                btn.GetComponent<Animation>()["DugmeScale"].speed = -1f;
                btn.GetComponent<Animation>()["DugmeScale"].normalizedTime = 1;
                btn.GetComponent<Animation>().Play("DugmeScale");

            }
        }
    }//Animate Button

    string RaycastFunct(Vector3 tach)
    {

        RaycastHit hit;
        // Screen point to ray, limited to 30 units. Returns an empty string on a miss, so no
        // button action follows.
        Ray ray2 = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);

        if (Physics.Raycast(ray2, out hit, 30.0f))
        {
            return hit.transform.name;

        }

        return string.Empty;
    }
}
