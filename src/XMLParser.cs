/*
 * Localises the interface text meshes. Awake caches the base x scale of the 42 Tekstovi, loads the
 * saved language key (storing "Engleski" if none is saved) and calls PromeniJezik; SettingsMeni
 * also calls PromeniJezik after setting the static jezik. For "Engleski" it shows prebuilt English
 * objects and hides the dynamic ones. For any other key it sets fonts and materials, loads that
 * language's XML resource, copies node texts into Tekstovi and mirrors them into Tekstovi2. It
 * then applies per-language shaping and scaling and swaps which groups are visible.
 */
using UnityEngine;
using System.Xml;

public class XMLParser : MonoBehaviour
{

    public TextMesh NaslovJezika;
    public Material ObicanMat;
    public Font ObicanFont;
    public Material ThaiMat;
    public Font ThaiFont;

    public GameObject[] EngleskiTekstovi;
    public GameObject[] EngleskiTekstovi2;
    public GameObject[] OstaliTekstovi;
    public GameObject[] OstaliTekstovi2;
    /// <summary>
    /// Tekstovi and Tekstovi2 are paired by index, and each needs at least 42 entries because every
    /// loop here uses that fixed count.
    /// </summary>
    public TextMesh[] Tekstovi;
    public TextMesh[] Tekstovi2;
    public string[] Jezici = new string[] { "English", "Français", "Español", "Pусский", "Deutsch", "Português", "العربية", "中国的", "Srpski", "Hrvatski", "Malesia", "Türk", "Italiano", "Indonesia", "Việt" };



    /// <summary>
    /// Static, so SettingsMeni can set it before calling PromeniJezik. It holds the stored key form
    /// of the language name, not the displayed name.
    /// </summary>
    public static string jezik = "Engleski";
    TextAsset aset;
    public string[] ImeXMLLikovi;
    public string[] ImeXMLInterfejs;
    public static string BuyPrevod;

    /// <summary>
    /// Base scales are captured once in Awake. The scaling methods multiply these cached values
    /// rather than the current scale, so switching from Ruski to Nemacki gives 0.9 of the base, not
    /// 0.9 times 0.85.
    /// </summary>
    float[] velicine;

    void Awake()
    {

        // This must be filled before any scaling method runs; Awake guarantees that by calling
        // PromeniJezik only afterwards.
        velicine = new float[42];

        for (int i = 0; i < 42; i++)
        {
            velicine[i] = Tekstovi[i].transform.localScale.x;
        }

        if (PlayerPrefs.HasKey("jezik"))
        {

            jezik = PlayerPrefs.GetString("jezik");
        }
        else
        {
            PlayerPrefs.SetString("jezik", "Engleski");
            jezik = "Engleski";
        }

        PromeniJezik();
    }

    void Start()
    {
    }

    public void PromeniJezik()
    {
        if (jezik == "Engleski")
        {

            // The English path only toggles visibility. The dynamic texts keep whatever content,
            // font and scale they last had.
            for (int i = 0; i < 42; i++)
            {
                Tekstovi[i].gameObject.SetActive(false);
                Tekstovi2[i].gameObject.SetActive(false);
            }

            // EngleskiTekstovi2 and OstaliTekstovi2 are indexed up to the length of their partner
            // arrays, so each must be at least as long as its partner.
            for (int i = 0; i < EngleskiTekstovi.Length; i++)
            {
                EngleskiTekstovi[i].SetActive(true);
                EngleskiTekstovi2[i].SetActive(true);

            }

            for (int i = 0; i < OstaliTekstovi.Length; i++)
            {
                OstaliTekstovi[i].SetActive(false);
                OstaliTekstovi2[i].SetActive(false);
            }

        }
        else
        {

            for (int i = 0; i < 42; i++)
            {
                // Only "Tajlandski" gets the Thai font and material. Every other non-English key
                // gets the ordinary pair, which also undoes an earlier Thai choice.
                if (jezik == "Tajlandski")
                {
                    Tekstovi[i].font = ThaiFont;
                    Tekstovi[i].GetComponent<Renderer>().material = ThaiMat;
                    Tekstovi2[i].font = ThaiFont;
                    Tekstovi2[i].GetComponent<Renderer>().material = ThaiMat;

                }
                else
                {
                    Tekstovi[i].font = ObicanFont;
                    Tekstovi[i].GetComponent<Renderer>().material = ObicanMat;
                    Tekstovi2[i].font = ObicanFont;
                    Tekstovi2[i].GetComponent<Renderer>().material = ObicanMat;
                }
            }

            for (int i = 0; i < OstaliTekstovi.Length; i++)
            {
                if (jezik == "Tajlandski")
                {
                    OstaliTekstovi[i].GetComponent<TextMesh>().font = ThaiFont;
                    OstaliTekstovi[i].GetComponent<TextMesh>().GetComponent<Renderer>().material = ThaiMat;
                    OstaliTekstovi2[i].GetComponent<TextMesh>().font = ThaiFont;
                    OstaliTekstovi2[i].GetComponent<TextMesh>().GetComponent<Renderer>().material = ThaiMat;
                }
                else
                {
                    OstaliTekstovi[i].GetComponent<TextMesh>().font = ObicanFont;
                    OstaliTekstovi[i].GetComponent<TextMesh>().GetComponent<Renderer>().material = ObicanMat;
                    OstaliTekstovi2[i].GetComponent<TextMesh>().font = ObicanFont;
                    OstaliTekstovi2[i].GetComponent<TextMesh>().GetComponent<Renderer>().material = ObicanMat;
                }

            }



            // For example, jezik "Ruski" loads Lokalizacija/Interfejs/RuskiInterfejs from
            // Resources. Resources.Load returns null for a missing asset, and the ToString call
            // below then throws.
            string Dokument = jezik + "Interfejs";
            aset = (TextAsset)Resources.Load("Lokalizacija/Interfejs/" + Dokument);

            XmlDocument xmldoc = new XmlDocument();
            // A null resolver stops XmlDocument from resolving external references while it loads.
            xmldoc.XmlResolver = null;

            xmldoc.LoadXml(aset.ToString());

            // Nodes are addressed by position, so the XML must keep its child order and have at
            // least 73 children under this first node. Slots 0 to 17 map one to one onto nodes 0
            // to 17.
            XmlNode root = xmldoc.FirstChild;
            for (int i = 0; i < 18; i++)
            {
                Tekstovi[i].text = root.ChildNodes[i].InnerText;
            }

            // The remaining slots reuse node texts by fixed index, and several share a node; node
            // 67, for example, fills slots 33, 34, 39 and 40.
            Tekstovi[18].text = root.ChildNodes[2].InnerText;
            Tekstovi[19].text = root.ChildNodes[5].InnerText;
            Tekstovi[20].text = root.ChildNodes[44].InnerText;
            Tekstovi[21].text = root.ChildNodes[44].InnerText;
            Tekstovi[22].text = root.ChildNodes[45].InnerText;
            Tekstovi[23].text = root.ChildNodes[58].InnerText;
            Tekstovi[24].text = root.ChildNodes[59].InnerText;
            Tekstovi[25].text = root.ChildNodes[49].InnerText;
            Tekstovi[26].text = root.ChildNodes[58].InnerText;
            Tekstovi[27].text = root.ChildNodes[59].InnerText;
            Tekstovi[28].text = root.ChildNodes[50].InnerText;
            Tekstovi[29].text = root.ChildNodes[52].InnerText;
            Tekstovi[30].text = root.ChildNodes[53].InnerText;
            Tekstovi[31].text = root.ChildNodes[51].InnerText;
            Tekstovi[32].text = root.ChildNodes[54].InnerText;
            Tekstovi[33].text = root.ChildNodes[67].InnerText;
            Tekstovi[34].text = root.ChildNodes[67].InnerText;
            Tekstovi[35].text = root.ChildNodes[17].InnerText;
            Tekstovi[36].text = root.ChildNodes[16].InnerText;
            Tekstovi[37].text = root.ChildNodes[15].InnerText;
            Tekstovi[38].text = root.ChildNodes[14].InnerText;
            Tekstovi[39].text = root.ChildNodes[67].InnerText;
            Tekstovi[40].text = root.ChildNodes[67].InnerText;
            Tekstovi[41].text = root.ChildNodes[72].InnerText;

            for (int i = 0; i < 42; i++)
            {
                // Copied before the Arabic step, which then shapes both arrays separately.
                Tekstovi2[i].text = Tekstovi[i].text;
            }


            // Arabic has its own if, so it also reaches the final else below and gets the default
            // scale.
            if (jezik == "Arapski")
            {
                SrediArapski();
            }

            // Scale factors are Vijetnamski 0.7, Ruski 0.85, Grcki 0.75, Nemacki 0.9 and 1 for
            // every other key. For example, a base of 0.1 with Nemacki gives 0.09.
            if (jezik == "Vijetnamski")
            {
                SrediVietnamski();
            }
            else if (jezik == "Ruski")
            {
                SrediRuski();
            }
            else if (jezik == "Grcki")
            {
                SrediGrcki();
            }
            else if (jezik == "Nemacki")
            {
                SrediNemacki();
            }
            else
            {
                VratiVelicinu();
            }

            for (int i = 0; i < 42; i++)
            {
                Tekstovi[i].gameObject.SetActive(true);
                Tekstovi2[i].gameObject.SetActive(true);
            }

            for (int i = 0; i < EngleskiTekstovi.Length; i++)
            {
                EngleskiTekstovi[i].SetActive(false);
                EngleskiTekstovi2[i].SetActive(false);

            }

            for (int i = 0; i < OstaliTekstovi.Length; i++)
            {
                OstaliTekstovi[i].SetActive(true);
                OstaliTekstovi2[i].SetActive(true);
            }

        }

    }

    public void VratiVelicinu()
    {

        float pomZnak = 1f;

        for (int i = 0; i < 42; i++)
        {

            // Both x and y come from the cached x scale, and z is fixed at 1, so any original y or
            // z scale is replaced.
            Tekstovi[i].transform.localScale = new Vector3(velicine[i] * pomZnak, velicine[i] * pomZnak, 1f);
            Tekstovi2[i].transform.localScale = new Vector3(velicine[i] * pomZnak, velicine[i] * pomZnak, 1f);

        }
    }

    public void SrediRuski()
    {

        float pomZnak = 0.85f;

        for (int i = 0; i < 42; i++)
        {

            Tekstovi[i].transform.localScale = new Vector3(velicine[i] * pomZnak, velicine[i] * pomZnak, 1f);
            Tekstovi2[i].transform.localScale = new Vector3(velicine[i] * pomZnak, velicine[i] * pomZnak, 1f);

        }

    }

    public void SrediGrcki()
    {
        float pomZnak = 0.75f;

        for (int i = 0; i < 42; i++)
        {

            Tekstovi[i].transform.localScale = new Vector3(velicine[i] * pomZnak, velicine[i] * pomZnak, 1f);
            Tekstovi2[i].transform.localScale = new Vector3(velicine[i] * pomZnak, velicine[i] * pomZnak, 1f);

        }
    }

    public void SrediNemacki()
    {
        float pomZnak = 0.9f;

        for (int i = 0; i < 42; i++)
        {

            Tekstovi[i].transform.localScale = new Vector3(velicine[i] * pomZnak, velicine[i] * pomZnak, 1f);
            Tekstovi2[i].transform.localScale = new Vector3(velicine[i] * pomZnak, velicine[i] * pomZnak, 1f);

        }
    }

    public void SrediVietnamski()
    {
        float pomZnak = 0.7f;

        for (int i = 0; i < 42; i++)
        {

            Tekstovi[i].transform.localScale = new Vector3(velicine[i] * pomZnak, velicine[i] * pomZnak, 1f);
            Tekstovi2[i].transform.localScale = new Vector3(velicine[i] * pomZnak, velicine[i] * pomZnak, 1f);

        }
    }

    public void SrediArapski()
    {
        for (int i = 0; i < 42; i++)
        {

            // Runs on text freshly loaded by PromeniJezik, so each string is shaped once per
            // language change.
            Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
            Tekstovi2[i].text = ArabicSupport.ArabicFixer.Fix(Tekstovi2[i].text);

        }
    }
}
