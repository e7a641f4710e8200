/*
 * Runs the start screen. Buttons send menu state numbers to KontrolaMenijaGame or messages to the
 * VideoReklame object. A promotion slot shows one of four game icons. Games already opened are
 * marked with an "Igrica" + index key in PlayerPrefs and drop out of the random pick, and once all
 * four are marked the icon group is hidden. Awake allocates the candidate array that OnEnable and
 * OpetIkonice fill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SkriptaPrviEkran : MonoBehaviour
{
    public GameObject iOSDugme;
    public GameObject Komunikacija;
    public GameObject KontrolaMenijaGame;

    public GameObject SveIkonice;
    public GameObject[] Ikonice;
    int brojIkonice;

    void OnEnable()
    {
        // Rebuilds the candidates from scratch. For example, with only Igrica1 saved, igrice holds
        // "0", "2" and "3", brojIgrica is 3, and Random.Range(0, 3) picks slot 0, 1 or 2, since
        // the integer upper bound is exclusive.
        brojIgrica = 0;

        if (PlayerPrefs.HasKey("kupljeno"))
        {
            iOSDugme.SetActive(false);
        }

        for (int i = 0; i < 4; i++)
        {
            if (!PlayerPrefs.HasKey("Igrica" + i.ToString()))
            {
                igrice[brojIgrica] = i.ToString(); brojIgrica++;
            }
        }

        if (brojIgrica > 0)
        {
            int pom = Random.Range(0, brojIgrica);

            PrikaziIgricu(igrice[pom]);
        }
        else
        {
            SveIkonice.SetActive(false);
        }

    }

    /// <summary>
    /// Makes the same pick as OnEnable, but as a coroutine, so the new icon appears one second
    /// after a promotion tap. The random slot is chosen before the wait.
    /// </summary>
    public IEnumerator OpetIkonice()
    {
        brojIgrica = 0;

        if (!PlayerPrefs.HasKey("Igrica0"))
        {
            igrice[brojIgrica] = "0"; brojIgrica++;
        }
        if (!PlayerPrefs.HasKey("Igrica1"))
        {
            igrice[brojIgrica] = "1"; brojIgrica++;
        }
        if (!PlayerPrefs.HasKey("Igrica2"))
        {
            igrice[brojIgrica] = "2"; brojIgrica++;
        }
        if (!PlayerPrefs.HasKey("Igrica3"))
        {
            igrice[brojIgrica] = "3"; brojIgrica++;
        }

        if (brojIgrica >0)
        {
            int pom = Random.Range(0, brojIgrica);

            yield return new WaitForSeconds(1f);
            
            PrikaziIgricu(igrice[pom]);
        }
        else
        {
            SveIkonice.SetActive(false);
        }

        yield return null;
    }

    public void PrikaziIgricu(string ik)
    {
        // brojIkonice remembers the icon on display, for PromocijaDugme and PromeniIkonicu.
        // int.Parse throws on a non-numeric string.
        brojIkonice = int.Parse(ik);
            
        for (int i = 0; i < 4; i++)
        {
            if (i == brojIkonice)
            {
                Ikonice[i].SetActive(true);
            }
            else
            {
                Ikonice[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// igrice holds up to four candidate indices as strings. brojIgrica counts the filled slots, so
    /// entries past it are left over from earlier runs.
    /// </summary>
    string[] igrice;
    int brojIgrica;

    void Awake()
    {
        // Allocated in Awake, which Unity runs before OnEnable, because OnEnable writes into this
        // array.
        igrice = new string[4];
            
        // The screen is logged to both analytics messages only while KontrolaSve.PrviIkada is set.
        if (KontrolaSve.PrviIkada)
        {
            GameObject.Find("VideoReklame").SendMessage("LogujEvent", "Ekran:1PocetniEkran");
            GameObject.Find("VideoReklame").SendMessage("LogujFlurry", "Ekran:1PocetniEkran");

        }

    }

    public void PromeniIkonicu()
    {
        // Steps through all four icons in order, wrapping 3 to 0, with no check of which games
        // were already opened.
        brojIkonice++;

        if (brojIkonice == 4) brojIkonice = 0;

        for (int i = 0; i < 4; i++)
        {
            if (i == brojIkonice)
            {
                Ikonice[i].SetActive(true);
            }
            else
            {
                Ikonice[i].SetActive(false);

            }
        }

    }

    string rez = string.Empty;

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {

            // Escape sends menu state "6".
            KontrolaMenijaGame.SendMessage("PromeniStanje", "6");


        }

        #region MouseInputs


        if (Input.GetMouseButtonDown(0))
        {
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
                    case "PlayDugme":
                        KontrolaMenijaGame.SendMessage("PromeniStanje", "4");
                        break;

                    case "SettingsDugme":
                        KontrolaMenijaGame.SendMessage("PromeniStanje", "1");
                        break;

                    case "EducatorsDugme":
                        KontrolaMenijaGame.SendMessage("PromeniStanje", "2");

                        break;

                    case "MoreGamesDugme":

                        GameObject.Find("VideoReklame").SendMessage("PozoviMoreGames");

                        break;

                    case "HeroesDugme":
                        KontrolaMenijaGame.SendMessage("PromeniStanje", "3");

                        break;
                    case "ShopDugme":

                        // Records where the shop was opened from and resets KontrolaSve.pomStanje
                        // before switching to state "7".
                        iOSMeni.OdakleInApp = "InAppPocetnaStrana";
                        KontrolaSve.pomStanje = 0;
                        KontrolaMenijaGame.SendMessage("PromeniStanje", "7");


                        break;

                    case "PromocijaDugme":
                        // Opens the promoted game and saves its marker so later picks skip it.
                        // Then OpetIkonice, started by name, picks a replacement icon.
                        GameObject.Find("VideoReklame").SendMessage("OtvoriIgricu", brojIkonice.ToString());

                        
                        PlayerPrefs.SetString("Igrica" + brojIkonice.ToString() , "aaaa");
                       

                        StartCoroutine("OpetIkonice");


                        break;

                }

            }

        }

        #endregion MouseInputs


    }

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
        Ray ray2 = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);

        if (Physics.Raycast(ray2, out hit, 30.0f))
        {
            return hit.transform.name;

        }

        return string.Empty;
    }
}
