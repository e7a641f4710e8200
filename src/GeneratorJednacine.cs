/*
 * Runs a level's quiz loop. Start reads difficulty and enabled operations from PlayerPrefs,
 * PodesiJednacinu lists those operations, and GenerishiJednacinu rolls a variant by level and
 * difficulty, then starts one operation coroutine by name that calls a generator. A generator such
 * as DecimalniOduzimanje answers through PrimiRezultat, which puts the correct answer in a random
 * slot and raises the panel. Update turns a press and release on a button into a hit or miss. That
 * plays feedback, bumps PlayerPrefs counters and, via SpustiMatematiku, lowers the panel and
 * requests the next problem. Misses also set the star rating in LevelCleared.brojZvezdica.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;

public class GeneratorJednacine : MonoBehaviour
{
    // CURRENT LEVEL
    private int TrenutniNivo;
    /// <summary>
    /// Second set of answer texts, copied from Rez1..Rez3 after each placement.
    /// </summary>
    public TextMesh rez11;
    public TextMesh rez22;
    public TextMesh rez33;
    /// <summary>
    /// Receives the same equation text as Jednacina.
    /// </summary>
    public TextMesh jed2;
    public GameObject[] DugmetaOdgovori;
    /// <summary>
    /// Set by PresaoJe. Once true, the panel is no longer raised and Escape, the pause button and
    /// app backgrounding no longer open the pause screen.
    /// </summary>
    bool Presao;

    /// <summary>
    /// Operation of the last started problem (0 add, 1 subtract, 2 multiply, 3 divide). The
    /// operation coroutines set it and Statistika reads it to pick the counter key.
    /// </summary>
    int pomOperation;

    public GameObject[] ZvezdiceHud;
    int stanje;
    /// <summary>
    /// Counts at most one miss per enemy (see PromashioJe) and drives the star thresholds.
    /// </summary>
    int BrojPromashaja;
    /// <summary>
    /// True after the first miss on the current enemy, until NoviNeprijatelj clears it.
    /// </summary>
    bool PromashioTrenutni;
    bool prikazaoDrugu;
    public EnemiesSkripta Neprijatelji;

    /// <summary>
    /// Static so other components can read it. Start clears it because statics keep their values
    /// across scene loads.
    /// </summary>
    public static bool Pauza;
    public GameObject PauzaEkran;

    /// <summary>
    /// While true, Update ignores all input and PodigniMatematiku does not raise the panel.
    /// </summary>
    public static bool PrivremenoMrtav;

    /// <summary>
    /// Only one of LikAnim and Lik2Anim is expected active; PogodioJednacinu triggers whichever is.
    /// </summary>
    public Animator LikAnim;
    public Animator Lik2Anim;
    /// <summary>
    /// Colliders of the three answer buttons. They are disabled on each answer and re-enabled in
    /// PodigniMatematiku, so one problem cannot be answered twice.
    /// </summary>
    public Collider[] Dugmici;
    string rez;


    // Materijal
    public Animator MatAnimator;

    public ObicnoSabiranje ObSabiranje;
    public DecimalniSabiranje DecSabiranje;
    public NepoznatoSabiranje NepSabiranje;
    public InverznoSabiranje InvSabiranje;

    public UporedjivanjeSabiranje UpoSabiranje;
    public SabiranjeTriInverzno Nep3Sabiranje;
    public ObicnoSabOdu KombinacijaSabOdu;

    public ObicnoOduzimanje ObOduzimanje;

    public NepoznatoOduzimanje NepOduzimanje;
    public InverznoOduzimanje InvOduzimanje;
    public UporedjivanjeOduzimanje UpoOduzimanje;

    public DecimalniOduzimanje DecOduzimanje;


    public ObicnoMnozenje ObMnozenje;
    public NepoznatoMnozenje NepMnozenje;
    public InverznoMnozenje InvMnozenje;

    public UporedjivanjeMnozenje UpoMnozenje;

    // Deljenja
    public ObicnoDeljenje ObDeljenje;
    public InverznoDeljenje InvDeljenje;
    public NepoznatoDeljenje NepDeljenje;
    public UporedjivanjeDeljenje UpoDeljenje;


    public TextMesh Jednacina;
    public TextMesh Rez1;
    public TextMesh Rez2;
    public TextMesh Rez3;



    /// <summary>
    /// Operation toggles set in Start from PlayerPrefs keys; PodesiJednacinu turns them into
    /// DostupneOperacije entries.
    /// </summary>
    public bool Sabiranje = false;
    public bool Oduzimanje = false;
    public bool Mnozenje = false;
    public bool Deljenje = false;

    /// <summary>
    /// A decimal mode overrides every other variant for its operation in Sabiranje0 and
    /// Oduzimanje0.
    /// </summary>
    public bool Decimalni = false;
    public bool DecimalniOduzimanje = false;
    public bool TriDela = false;
    public bool Inverzno = false;
    public bool Uporedjivanje = false;
    public bool Umetni = false;

    /// <summary>
    /// Shared difficulty read by the generator components. Start replaces this default with the
    /// stored value minus one.
    /// </summary>
    public static int Tezina = 2;


    /// <summary>
    /// Per-operation option indices from PlayerPrefs; Statistika uses them to choose the counter
    /// key.
    /// </summary>
    public static int TezinaSabiranje = 1;
    public static int TezinaOduzimanje = 0;
    public static int TezinaMnozenje = 2;
    public static int TezinaDeljenje = 2;
    /// <summary>
    /// Names of coroutines started by string, so each entry must match a method of this class
    /// exactly, such as Sabiranje0.
    /// </summary>
    private string[] DostupneOperacije;
    private int brojoperacija;
    /// <summary>
    /// Slot 0, 1 or 2 holding the correct answer. PrikaziRezultat sets it, and Update and both
    /// answer handlers compare against it.
    /// </summary>
    private int TacanPozicija;

    // Da li je sa vremenskim merenjem
    private bool NaVreme;
    private int GranicaSabiranje = 10;

    /// <summary>
    /// Outcome of the last answer. Starting at true gives the first raise the short 0.1 s delay.
    /// </summary>
    private bool Pogodio = true;

    public void PocelaKraljica()
    {
    }


    public void PresaoJe()
    {
        Presao = true;
    }

    public bool VratiRandom()
    {
        // Even coin flip used to shuffle distractors and choose between generators.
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

    public void PrimiRezultat(string[] pom)
    {
        // Receiver for SendMessage from the generator components. The array order is correct
        // answer, two distractors, equation text.
        this.PrikaziRezultat(pom[0], pom[1], pom[2], pom[3]);
    }

    /// <summary>
    /// Waits 0.1 s after a correct answer or 0.3 s after a miss, then re-enables the answer
    /// colliders. It raises the panel only if neither Presao nor PrivremenoMrtav is set.
    /// </summary>
    IEnumerator PodigniMatematiku(bool pogodio)
    {
        if (pogodio)
        {
            yield return new WaitForSeconds(0.1f);
            // Ukljuci collidere
            Dugmici[0].enabled = true;
            Dugmici[1].enabled = true;
            Dugmici[2].enabled = true;
            if (!Presao && !PrivremenoMrtav)
            {
                MatAnimator.SetBool("Gore", true);
            }
        }
        else
        {
            yield return new WaitForSeconds(0.3f);
            Dugmici[0].enabled = true;
            Dugmici[1].enabled = true;
            Dugmici[2].enabled = true;
            if (!Presao && !PrivremenoMrtav)
            {
                MatAnimator.SetBool("Gore", true);
            }
        }

    }


    public void SpustiDole()
    {
        // Lowers the panel without generating a new problem.
        MatAnimator.SetBool("Gore", false);

    }


    public void PobedioSi()
    {
        // Pauza blocks Update input while Pobeda lowers the panel.
        Pauza = true;
        StartCoroutine("Pobeda");

    }




    IEnumerator Pobeda()
    {
        MatAnimator.SetBool("Gore", false);
        yield return new WaitForSeconds(1f);

        // Deactivating the object also halts its Update and any coroutine still running on it,
        // such as a pending SpustiMatematiku.
        gameObject.SetActive(false);
    }



    /// <summary>
    /// Reads the Pogodio field that Update sets before starting this. The panel drops after 0.4 s,
    /// then the wait is 0.3 s after a hit or 0.5 s after a miss, so 0.7 s or 0.9 s in all before
    /// the next problem.
    /// </summary>
    IEnumerator SpustiMatematiku()
    {
        if (Pogodio)
        {
            yield return new WaitForSeconds(0.4f);
            MatAnimator.SetBool("Gore", false);
            yield return new WaitForSeconds(0.3f);

        }
        else
        {
            yield return new WaitForSeconds(0.4f);
            MatAnimator.SetBool("Gore", false);
            yield return new WaitForSeconds(0.5f);
        }


        // The generator started here calls back PrimiRezultat, which raises the panel again.
        GenerishiJednacinu();

    }


    // Metoda prosledjuju se stringovi, (tacni, pom2, pom3, jed)
    public void PrikaziRezultat(string tacan, string pom2, string pom3, string jed)
    {

        // Ovde se raspodeljuju rezultati

        Jednacina.text = jed;
        jed2.text = jed;

        // The integer Range excludes its upper bound, so the slot is 0, 1 or 2.
        TacanPozicija = UnityEngine.Random.Range(0, 3);


        Debug.Log("pozicija je " + TacanPozicija);
        // Logika rasporeda rezultata
        if (TacanPozicija == 0)
        {
            Rez1.text = tacan;
            // The coin decides which distractor takes the earlier remaining slot, so neither
            // distractor has a fixed position.
            if (VratiRandom())
            {

                Rez2.text = pom2;
                Rez3.text = pom3;
            }
            else
            {
                Rez2.text = pom3;
                Rez3.text = pom2;
            }
        }
        else if (TacanPozicija == 1)
        {
            Rez2.text = tacan;
            if (VratiRandom())
            {
                Rez1.text = pom2;
                Rez3.text = pom3;
            }
            else
            {
                Rez1.text = pom3;
                Rez3.text = pom2;
            }
        }
        else if (TacanPozicija == 2)
        {
            Rez3.text = tacan;
            if (VratiRandom())
            {
                Rez1.text = pom2;
                Rez2.text = pom3;
            }
            else
            {
                Rez1.text = pom3;
                Rez2.text = pom2;
            }




        }

        // Runs after whichever branch filled Rez1..Rez3, so the mirrors always match.
        rez11.text = Rez1.text;
        rez22.text = Rez2.text;
        rez33.text = Rez3.text;

        // Ako ga nismo presli podigni matematiku
        if (!Presao)
        {
            // Passes the previous answer's outcome to choose the raise delay.
            StartCoroutine(PodigniMatematiku(Pogodio));
        }



    }




    // Start is called before the first frame update
    void Start()
    {

        // TacanOdgovor goes on layer 2 so that playing DugmeScale on the same button, on layer 0
        // by default, does not stop it. Legacy Animation.Play stops only clips on the same layer.
        DugmetaOdgovori[0].GetComponent<Animation>()["TacanOdgovor"].layer = 2;
        DugmetaOdgovori[1].GetComponent<Animation>()["TacanOdgovor"].layer = 2;
        DugmetaOdgovori[2].GetComponent<Animation>()["TacanOdgovor"].layer = 2;

        Pauza = false;
        PrivremenoMrtav = false;
        DostupneOperacije = new string[4];

        Tezina = PlayerPrefs.GetInt("Tezina");


        // Maps a stored 1 to Tezina 0, 2 to 1 and 3 to 2. A missing key reads as 0 and becomes -1.
        Tezina--;

        // ----------------- DEO 1 - Citanje indeksa tezina po operacijama
        TrenutniNivo = PlayerPrefs.GetInt("TrenutniNivo");
        // The key's presence alone enables an operation; its stored value is never read.
        if (PlayerPrefs.HasKey("Sabiranje"))
        {
            Sabiranje = true;
        }
        if (PlayerPrefs.HasKey("Oduzimanje"))
        {
            Oduzimanje = true;
        }
        if (PlayerPrefs.HasKey("Mnozenje"))
        {
            Mnozenje = true;
        }
        if (PlayerPrefs.HasKey("Deljenje"))
        {
            Deljenje = true;
        }

        TezinaSabiranje = PlayerPrefs.GetInt("SabiranjeOpcija");

        // Option 4 means decimal addition: the flag is set and the option reset to 0. Statistika
        // checks Decimalni before the option, so counts still go to key 4.
        if (TezinaSabiranje == 4 && Sabiranje)
        {
            Decimalni = true;
            TezinaSabiranje = 0;
        }

        TezinaOduzimanje = PlayerPrefs.GetInt("OduzimanjeOpcija");

        // Same pattern for subtraction: option 4 sets DecimalniOduzimanje and counts go to key 9.
        if (TezinaOduzimanje == 4 && Oduzimanje)
        {
            DecimalniOduzimanje = true;

            TezinaOduzimanje = 0;
        }


        TezinaMnozenje = PlayerPrefs.GetInt("MnozenjeOpcija");

        TezinaDeljenje = PlayerPrefs.GetInt("DeljenjeOpcija");
        // -----------------------------------------------------------------------------------------



        PodesiJednacinu();


    }

    public void NastaviIzPauze()
    {
        Neprijatelji.Kreni();
        Neprijatelji.ZavrshioPauzu();
        // A new problem is generated because opening the pause screen lowered the panel.
        GenerishiJednacinu();

    }


    public void Oziveo()
    {
        Neprijatelji.Ozivi();

        // Also starts a fresh problem after the enemies are revived.
        GenerishiJednacinu();
    }
    void OnApplicationPause(bool pauseStatus)
    {
        // Backgrounding the app opens the pause screen the same way Escape does. It is skipped
        // when the pause screen is already up, or when PrivremenoMrtav, Pauza or Presao is set.
        if (pauseStatus)
        {
            if (!PauzaEkran.activeInHierarchy && !PrivremenoMrtav && !Pauza && !Presao)
            {

                Neprijatelji.Stani();
                Neprijatelji.PoceoPauzu();
                Pauza = true;
                PauzaEkran.SetActive(true);
                MatAnimator.SetBool("Gore", false);
            }

        }
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing below runs while paused or while PrivremenoMrtav is set.
        if (!GeneratorJednacine.Pauza && !GeneratorJednacine.PrivremenoMrtav)
        {
            if (Input.GetKeyUp(KeyCode.Escape) && !PauzaEkran.activeInHierarchy && !Presao)
            {
                Neprijatelji.Stani();
                Neprijatelji.PoceoPauzu();
                Pauza = true;
                PauzaEkran.SetActive(true);
                MatAnimator.SetBool("Gore", false);
            }
            if (Input.GetMouseButtonDown(0))
            {
                // The pressed object's name stays in rez until release, and buttons scale down on
                // press.
                rez = RaycastFunct(Input.mousePosition);
                if (rez != String.Empty)
                {
                    AnimateButton(GameObject.Find(rez), 1);
                }

            }
            if (Input.GetMouseButtonUp(0) && !String.IsNullOrEmpty(rez))
            {
                AnimateButton(GameObject.Find(rez), 2);
                // A second raycast on release must hit the same object as the press, so sliding
                // off a button cancels the answer.
                string rez2 = RaycastFunct(Input.mousePosition);
                if (rez == rez2) // Ovim izbacujemo problem slide in trigger
                {
                    // Polja prave odgovore
                    if (rez2 == "DugmeLevo")
                    {
                        // The colliders go off at once, so no second answer lands before the next
                        // problem's raise re-enables them.
                        Dugmici[0].enabled = false;
                        Dugmici[1].enabled = false;
                        Dugmici[2].enabled = false;
                        if (TacanPozicija == 0)
                        {
                            // Pogodio must be set before SpustiMatematiku starts, because that
                            // coroutine and the next raise both read it.
                            Pogodio = true;
                            PogodioJednacinu();

                        }
                        else
                        {
                            Pogodio = false;
                            PromashioJednacinu();
                        }
                        StartCoroutine(SpustiMatematiku());
                    }
                    else if (rez2 == "DugmeSredina")
                    {
                        Dugmici[0].enabled = false;
                        Dugmici[1].enabled = false;
                        Dugmici[2].enabled = false;
                        if (TacanPozicija == 1)
                        {
                            Pogodio = true;
                            PogodioJednacinu();
                        }
                        else
                        {
                            Pogodio = false;
                            PromashioJednacinu();
                        }
                        StartCoroutine(SpustiMatematiku());
                    }
                    else if (rez2 == "DugmeDesno")
                    {
                        Dugmici[0].enabled = false;
                        Dugmici[1].enabled = false;
                        Dugmici[2].enabled = false;
                        if (TacanPozicija == 2)
                        {
                            Pogodio = true;
                            PogodioJednacinu();
                        }
                        else
                        {
                            Pogodio = false;
                            PromashioJednacinu();
                        }
                        StartCoroutine(SpustiMatematiku());
                    }
                    else if (rez2 == "PauzaDugme")
                    {
                        // Same pause steps as Escape; lowering the panel hides the current
                        // problem.
                        Neprijatelji.Stani();
                        Neprijatelji.PoceoPauzu();
                        Pauza = true;
                        PauzaEkran.SetActive(true);
                        MatAnimator.SetBool("Gore", false);
                    }

                }
            }

        }
    }

    public void PogodioJednacinu()
    {
        // The correct slot's button plays TacanOdgovor, then the shot sound fires at 0.4 s and
        // 0.55 s.
        DugmetaOdgovori[TacanPozicija].GetComponent<Animation>().Play("TacanOdgovor");
        StartCoroutine("Pucanj");
        StartCoroutine(Statistika(true));
        if (LikAnim.gameObject.activeInHierarchy)
        {
            LikAnim.SetTrigger("GirlShoot");
        }
        else
        {
            Lik2Anim.SetTrigger("GirlShoot");
        }
        Neprijatelji.Pogodio();


    }

    IEnumerator Pucanj()
    {
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme", 12);
        yield return new WaitForSeconds(0.15f);
        GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme", 12);

    }

    public void PromashioJednacinu()
    {
        // The correct slot is highlighted on a miss as well, showing the player the right answer.
        DugmetaOdgovori[TacanPozicija].GetComponent<Animation>().Play("TacanOdgovor");
        GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme", 4);
        StartCoroutine(Statistika(false));
        StartCoroutine(PromashioJe());
    }

    // Ovaj deo sluzi samo da cuva statistiku algebre koju korisnik radi lokalno
    IEnumerator Statistika(bool pogodio)
    {
        // Counter suffixes are 0..3 for addition options, 4 for decimal addition, 5..8 for
        // subtraction and 9 for decimal subtraction. Multiplication uses 10..12 and division
        // 13..15. For example, a correct subtraction with option 2 adds one to Tacni7. Options
        // outside these ranges write nothing.
        if (pogodio)
        {
            if (pomOperation == 0)
            {
                // Decimal flags are tested first because Start reset their option to 0; testing
                // the option first would file them under key 0.
                if (Decimalni)
                {
                    int pom = PlayerPrefs.GetInt("Tacni4");
                    PlayerPrefs.SetInt("Tacni4", pom + 1);
                }
                else if (TezinaSabiranje == 0)
                {
                    int pom = PlayerPrefs.GetInt("Tacni0");
                    PlayerPrefs.SetInt("Tacni0", pom + 1);
                }
                else if (TezinaSabiranje == 1)
                {
                    int pom = PlayerPrefs.GetInt("Tacni1");
                    PlayerPrefs.SetInt("Tacni1", pom + 1);
                }
                else if (TezinaSabiranje == 2)
                {
                    int pom = PlayerPrefs.GetInt("Tacni2");
                    PlayerPrefs.SetInt("Tacni2", pom + 1);
                }
                else if (TezinaSabiranje == 3)
                {
                    int pom = PlayerPrefs.GetInt("Tacni3");
                    PlayerPrefs.SetInt("Tacni3", pom + 1);
                }
            }
            else if (pomOperation == 1)
            {

                if (DecimalniOduzimanje)
                {
                    int pom = PlayerPrefs.GetInt("Tacni9");
                    PlayerPrefs.SetInt("Tacni9", pom + 1);
                }
                else if (TezinaOduzimanje == 0)
                {
                    int pom = PlayerPrefs.GetInt("Tacni5");
                    PlayerPrefs.SetInt("Tacni5", pom + 1);
                }
                else if (TezinaOduzimanje == 1)
                {
                    int pom = PlayerPrefs.GetInt("Tacni6");
                    PlayerPrefs.SetInt("Tacni6", pom + 1);
                }
                else if (TezinaOduzimanje == 2)
                {
                    int pom = PlayerPrefs.GetInt("Tacni7");
                    PlayerPrefs.SetInt("Tacni7", pom + 1);
                }
                else if (TezinaOduzimanje == 3)
                {
                    int pom = PlayerPrefs.GetInt("Tacni8");
                    PlayerPrefs.SetInt("Tacni8", pom + 1);
                }
            }
            else if (pomOperation == 2)
            {
                if (TezinaMnozenje == 0)
                {
                    int pom = PlayerPrefs.GetInt("Tacni10");
                    PlayerPrefs.SetInt("Tacni10", pom + 1);
                }
                else if (TezinaMnozenje == 1)
                {
                    int pom = PlayerPrefs.GetInt("Tacni11");
                    PlayerPrefs.SetInt("Tacni11", pom + 1);
                }
                else if (TezinaMnozenje == 2)
                {
                    int pom = PlayerPrefs.GetInt("Tacni12");
                    PlayerPrefs.SetInt("Tacni12", pom + 1);
                }
            }
            else if (pomOperation == 3)
            {
                if (TezinaDeljenje == 0)
                {
                    int pom = PlayerPrefs.GetInt("Tacni13");
                    PlayerPrefs.SetInt("Tacni13", pom + 1);
                }
                else if (TezinaDeljenje == 1)
                {
                    int pom = PlayerPrefs.GetInt("Tacni14");
                    PlayerPrefs.SetInt("Tacni14", pom + 1);
                }
                else if (TezinaDeljenje == 2)
                {
                    int pom = PlayerPrefs.GetInt("Tacni15");
                    PlayerPrefs.SetInt("Tacni15", pom + 1);
                }
            }
        }

        else
        {
            // The miss branch mirrors the hit branch with the Netacni prefix.
            if (pomOperation == 0)
            {
                if (Decimalni)
                {
                    int pom = PlayerPrefs.GetInt("Netacni4");
                    PlayerPrefs.SetInt("Netacni4", pom + 1);
                }
                else if (TezinaSabiranje == 0)
                {
                    int pom = PlayerPrefs.GetInt("Netacni0");
                    PlayerPrefs.SetInt("Netacni0", pom + 1);
                }
                else if (TezinaSabiranje == 1)
                {
                    int pom = PlayerPrefs.GetInt("Netacni1");
                    PlayerPrefs.SetInt("Netacni1", pom + 1);
                }
                else if (TezinaSabiranje == 2)
                {
                    int pom = PlayerPrefs.GetInt("Netacni2");
                    PlayerPrefs.SetInt("Netacni2", pom + 1);
                }
                else if (TezinaSabiranje == 3)
                {
                    int pom = PlayerPrefs.GetInt("Netacni3");
                    PlayerPrefs.SetInt("Netacni3", pom + 1);
                }
            }
            else if (pomOperation == 1)
            {

                if (DecimalniOduzimanje)
                {
                    int pom = PlayerPrefs.GetInt("Netacni9");
                    PlayerPrefs.SetInt("Netacni9", pom + 1);
                }
                else if (TezinaOduzimanje == 0)
                {
                    int pom = PlayerPrefs.GetInt("Netacni5");
                    PlayerPrefs.SetInt("Netacni5", pom + 1);
                }
                else if (TezinaOduzimanje == 1)
                {
                    int pom = PlayerPrefs.GetInt("Netacni6");
                    PlayerPrefs.SetInt("Netacni6", pom + 1);
                }
                else if (TezinaOduzimanje == 2)
                {
                    int pom = PlayerPrefs.GetInt("Netacni7");
                    PlayerPrefs.SetInt("Netacni7", pom + 1);
                }
                else if (TezinaOduzimanje == 3)
                {
                    int pom = PlayerPrefs.GetInt("Netacni8");
                    PlayerPrefs.SetInt("Netacni8", pom + 1);
                }
            }
            else if (pomOperation == 2)
            {
                if (TezinaMnozenje == 0)
                {
                    int pom = PlayerPrefs.GetInt("Netacni10");
                    PlayerPrefs.SetInt("Netacni10", pom + 1);
                }
                else if (TezinaMnozenje == 1)
                {
                    int pom = PlayerPrefs.GetInt("Netacni11");
                    PlayerPrefs.SetInt("Netacni11", pom + 1);
                }
                else if (TezinaMnozenje == 2)
                {
                    int pom = PlayerPrefs.GetInt("Netacni12");
                    PlayerPrefs.SetInt("Netacni12", pom + 1);
                }
            }
            else if (pomOperation == 3)
            {
                if (TezinaDeljenje == 0)
                {
                    int pom = PlayerPrefs.GetInt("Netacni13");
                    PlayerPrefs.SetInt("Netacni13", pom + 1);
                }
                else if (TezinaDeljenje == 1)
                {
                    int pom = PlayerPrefs.GetInt("Netacni14");
                    PlayerPrefs.SetInt("Netacni14", pom + 1);
                }
                else if (TezinaDeljenje == 2)
                {
                    int pom = PlayerPrefs.GetInt("Netacni15");
                    PlayerPrefs.SetInt("Netacni15", pom + 1);
                }
            }

        }

        // All counting runs synchronously before this single yield, so the counters change as soon
        // as the coroutine starts.
        yield return null;
    }

    public void PodesiJednacinu()
    {


        // Appends each enabled operation in fixed order. brojoperacija is never reset, so this
        // must run once per instance or it writes past the four slots.
        if (Sabiranje)
        {
            DostupneOperacije[brojoperacija] = "Sabiranje0";

            brojoperacija += 1;
        }

        if (Oduzimanje)
        {
            DostupneOperacije[brojoperacija] = "Oduzimanje0";
            brojoperacija += 1;
        }

        if (Mnozenje)
        {
            DostupneOperacije[brojoperacija] = "Mnozenje0";
            brojoperacija += 1;
        }

        if (Deljenje)
        {
            DostupneOperacije[brojoperacija] = "Deljenje0";
            brojoperacija += 1;
        }
        GenerishiJednacinu();
    }
    // Funkcija GenerisiJednacinu, svojim izvrsenjem poziva nasumicno izabranu funkciju za kreiranje jednacine za svaku od navedenih operacija (sabiranje, oduzimanje, mnozenje, deljenje)
    public void GenerishiJednacinu()
    {
        // Flags are cleared every time, so only this call's roll can set one.
        Uporedjivanje = false;
        Inverzno = false;
        Umetni = false;
        // On the easiest difficulty Uporedjivanje is never set. From level 15 the roll gives 20%
        // Umetni and 20% Inverzno.
        if (Tezina == 0)
        {
            if (TrenutniNivo < 6)
            {
                Uporedjivanje = false;
                Inverzno = false;
                Umetni = false;
            }
            else if (TrenutniNivo < 15)
            {
                // Levels 6..14 give 40% Umetni; otherwise the problem is plain.
                int rndm = UnityEngine.Random.Range(0, 100);
                if (rndm < 40)
                {
                    Umetni = true;
                }
            }
            else
            {
                int rndm = UnityEngine.Random.Range(0, 100);
                if (rndm < 20)
                {
                    Umetni = true;
                }
                else if (rndm < 40)
                {
                    Inverzno = true;
                }
            }
        }
        else
        {
            if (TrenutniNivo < 6)
            {
                Uporedjivanje = false;
                Inverzno = false;
                Umetni = false;
            }
            else if (TrenutniNivo < 15)
            {
                int rndm = UnityEngine.Random.Range(0, 100);
                if (rndm < 40)
                {
                    Umetni = true;
                }
            }
            else if (TrenutniNivo < 21)
            {
                int rndm = UnityEngine.Random.Range(0, 100);

                if (rndm < 20)
                {
                    Umetni = true;
                }
                else if (rndm < 40)
                {
                    Inverzno = true;
                }
            }
            else
            {
                // From level 21 on the other difficulties, rolls 0..9 give Umetni (10%), 10..24
                // Inverzno (15%) and 25..39 Uporedjivanje (15%). The remaining 60% are plain.
                int rndm = UnityEngine.Random.Range(0, 100);
                if (rndm < 10)
                {
                    Umetni = true;
                }
                else if (rndm < 25)
                {
                    Inverzno = true;
                }
                else if (rndm < 40)
                {
                    Uporedjivanje = true;
                }


            }
        }

        // Picks among the brojoperacija filled entries; with two operations, Range(0, 2) returns 0
        // or 1.
        int rndmJednacine = UnityEngine.Random.Range(0, brojoperacija);

        StartCoroutine(DostupneOperacije[rndmJednacine]);
    }

    IEnumerator Sabiranje0()
    {
        // Set before the generator runs, so Statistika files the answer under addition.
        pomOperation = 0;
        // Pokrece specificnu jednacinu
        if (Uporedjivanje && !Decimalni)
        {
            // Variants are checked in fixed priority. Decimal mode skips all three and always uses
            // the decimal generator.
            UpoSabiranje.GenerishiSabiranje();
        }
        else if (Inverzno && !Decimalni)
        {
            InvSabiranje.GenerishiSabiranje();
        }
        else if (Umetni && !Decimalni)
        {
            // Half the Umetni problems use NepSabiranje. The other half use Nep3Sabiranje only
            // above level 30, so up to level 30 every one uses NepSabiranje.
            if (VratiRandom())
            {
                NepSabiranje.GenerishiSabiranje();
            }
            else
            {

                if (TrenutniNivo > 30)
                {
                    Nep3Sabiranje.GenerishiSabiranje();
                }
                else
                {
                    NepSabiranje.GenerishiSabiranje();
                }
            }
        }
        else if (Decimalni)
        {
            DecSabiranje.GenerishiDecimalniSabiranje();
        }
        else if (Oduzimanje && TrenutniNivo > 14 && Tezina > 0)
        {
            // With subtraction also enabled, past level 14 and above the easiest difficulty, half
            // the plain problems use the mixed generator.
            if (VratiRandom())
            {
                KombinacijaSabOdu.GenerishiSabiranje();
            }
            else
            {
                ObSabiranje.GenerishiSabiranje();
            }
        }
        else
        {
            ObSabiranje.GenerishiSabiranje();
        }

        yield return null;
    }

    IEnumerator Oduzimanje0()
    {
        pomOperation = 1;

        // Same priority as addition, with DecimalniOduzimanje overriding every variant.
        if (Uporedjivanje && !DecimalniOduzimanje)
        {
            UpoOduzimanje.GenerishiOduzimanje();
        }
        else if (Inverzno && !DecimalniOduzimanje)
        {
            InvOduzimanje.GenerishiOduzimanje();
        }
        else if (Umetni && !DecimalniOduzimanje)
        {
            NepOduzimanje.GenerishiOduzimanje();
        }
        else if (DecimalniOduzimanje)
        {
            DecOduzimanje.GenerishiOduzimanje();
        }
        else
        {
            ObOduzimanje.GenerishiOduzimanje();
        }

        yield return null;
    }

    IEnumerator Mnozenje0()
    {
        pomOperation = 2;

        // Multiplication has no decimal mode, so the variant flags alone pick the generator.
        if (Uporedjivanje)
        {
            UpoMnozenje.GenerishiMnozenje();
        }
        else if (Inverzno)
        {
            InvMnozenje.GenerishiMnozenje();
        }
        else if (Umetni)
        {
            NepMnozenje.GenerishiMnozenje();
        }
        else
        {
            ObMnozenje.GenerishiMnozenje();
        }

        yield return null;

    }


    IEnumerator Deljenje0()
    {
        pomOperation = 3;

        // Division follows the same flag priority as multiplication.
        if (Uporedjivanje)
        {
            UpoDeljenje.GenerishiDeljenje();
        }
        else if (Inverzno)
        {
            InvDeljenje.GenerishiDeljenje();
        }
        else if (Umetni)
        {
            NepDeljenje.GenerishiDeljenje();
        }
        else
        {
            ObDeljenje.GenerishiDeljenje();
        }

        yield return null;
    }


    private void AnimateButton(GameObject btn, int Onoff)
    {
        // Mode 1 plays the click sound and scales the button forward. Any other value replays
        // DugmeScale backwards, undoing the press. Objects without Dugme in their name are left
        // alone in both modes.
        if (Onoff == 1)
        {
            if (btn.name.Contains("Dugme"))
            {
                GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme", 1);
                btn.GetComponent<Animation>()["DugmeScale"].speed = 1;
                btn.GetComponent<Animation>().Play("DugmeScale");
            }

        }
        else
        {
            if (btn.name.Contains("Dugme"))
            {
                // Speed -1 with normalizedTime 1 runs the clip from its last frame back to its
                // first.
                btn.GetComponent<Animation>()["DugmeScale"].speed = -1f;
                btn.GetComponent<Animation>()["DugmeScale"].normalizedTime = 1;
                btn.GetComponent<Animation>().Play("DugmeScale");
            }

        }
    }

    string RaycastFunct(Vector3 tach)
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        // Casts up to 30 units from the main camera through the pointer. Update compares the hit
        // transform's name with the button names.
        if (Physics.Raycast(ray, out hit, 30))
        {
            return hit.transform.name;
        }
        else
        {
            // An empty string means nothing was hit, and Update skips the press animation for it.
            return String.Empty;
        }
    }

    IEnumerator PromashioJe()
    {
        // Only the first miss on the current enemy counts toward BrojPromashaja.
        if (!PromashioTrenutni)
        {
            PromashioTrenutni = true;
            BrojPromashaja++;

            // Stars drop only in timed mode, which UkljuciNavreme turns on.
            if (NaVreme)
            {
                ProveriBrojPromashajaVreme();
            }
        }

        yield return null;
    }

    public void UkljuciNavreme()
    {
        NaVreme = true;
        // Timed mode starts at three stars with every HUD star shown.
        LevelCleared.brojZvezdica = 3;

        ZvezdiceHud[0].SetActive(true);
        ZvezdiceHud[1].SetActive(true);
        ZvezdiceHud[2].SetActive(true);
    }

    public void ProveriBrojPromashajaVreme()
    {
        // The equality tests drop each star exactly once. On the easiest difficulty the 2nd miss
        // leaves 2 stars and the 4th leaves 1; otherwise the 1st and 3rd misses do.
        if (Tezina == 0)
        {
            if (BrojPromashaja == 2)
            {

                ZvezdiceHud[2].SetActive(false);
                LevelCleared.brojZvezdica = 2;
            }
            else if (BrojPromashaja == 4)
            {
                ZvezdiceHud[1].SetActive(false);
                LevelCleared.brojZvezdica = 1;
            }
        }
        else
        {
            if (BrojPromashaja == 1)
            {
                ZvezdiceHud[2].SetActive(false);
                LevelCleared.brojZvezdica = 2;
            }
            else if (BrojPromashaja == 3)
            {
                ZvezdiceHud[1].SetActive(false);
                LevelCleared.brojZvezdica = 1;
            }
        }
    }

    public void NoviNeprijatelj()
    {
        // Lets the next enemy's first miss count again.
        PromashioTrenutni = false;
    }

    public void DvaOstala()
    {
        // Shows the first star and sets the rating to 1, whatever the misses.
        ZvezdiceHud[0].SetActive(true);
        LevelCleared.brojZvezdica = 1;
    }

    public void JedanOstao()
    {
        // The second star needs fewer than 2 misses on the easiest difficulty, or none on the
        // others.
        if (Tezina == 0)
        {
            if (BrojPromashaja < 2)
            {
                ZvezdiceHud[1].SetActive(true);
                LevelCleared.brojZvezdica = 2;
                prikazaoDrugu = true;
            }
        }
        else
        {
            if (BrojPromashaja < 1)
            {
                LevelCleared.brojZvezdica = 2;
                ZvezdiceHud[1].SetActive(true);
                prikazaoDrugu = true;
            }
        }
    }

    public void SviPobijeni()
    {
        // On the easiest difficulty, zero or one miss gives 3 stars and exactly two gives 2.
        // Elsewhere no miss gives 3 and one gives 2. With more misses the rating keeps its earlier
        // value.
        if (Tezina == 0)
        {
            if (BrojPromashaja < 2)
            {
                LevelCleared.brojZvezdica = 3;
                ZvezdiceHud[2].SetActive(true);
            }
            else if (BrojPromashaja < 3)
            {
                LevelCleared.brojZvezdica = 2;
                ZvezdiceHud[1].SetActive(true);
            }
        }
        else
        {
            if (BrojPromashaja < 1)
            {
                LevelCleared.brojZvezdica = 3;
                ZvezdiceHud[2].SetActive(true);
            }
            else if (BrojPromashaja < 2)
            {
                LevelCleared.brojZvezdica = 2;
                ZvezdiceHud[1].SetActive(true);
            }
        }
    }
}
