/*
 * Localizes 40 Tekstovi/Tekstovi2 label pairs plus NivoBroj from XMLParser.jezik. Awake first
 * records each label's original x scale, then runs PromeniJezik. Engleski shows the
 * EngleskiTekstovi objects and sets NivoBroj to "Level". Any other language gets its fonts set and
 * its labels filled from fixed child indices of the interface XML. It then gets Arabic shaping
 * where needed and a per-language scale. Finally Tekstovi2 is copied from Tekstovi and the
 * visibility is swapped.
 */
using UnityEngine;
using System.Xml;

public class XMLDrugaScena : MonoBehaviour {

	public Material ObicanMat;
	public Font ObicanFont;
	public TextMesh NivoBroj;
	public Material ThaiMat;
	public Font ThaiFont;
	
	public GameObject[] EngleskiTekstovi;
	public GameObject[] EngleskiTekstovi2;

	public GameObject[] OstaliTekstovi;

	public TextMesh[] Tekstovi;
	public TextMesh[] Tekstovi2;

	private TextAsset aset;
	
	/// <summary>
	/// Holds the original x scale of each of the 40 Tekstovi, captured once in Awake; every resize
	/// multiplies these stored values, so repeated language switches never compound.
	/// </summary>
	float[] velicine;
	
	
	// Use this for initialization
	void Awake () {

		velicine=new float[40];
		// Tekstovi and Tekstovi2 must each have at least 40 entries; this loop and every later one
		// index 0 to 39.
		for (int i=0;i<40;i++)
		{
			velicine[i]=Tekstovi[i].transform.localScale.x;
		}

		PromeniJezik();
	}

	public void PromeniJezik()
	{
		if(XMLParser.jezik=="Engleski")
		{		
			for(int i=0;i<40;i++)
			{
				Tekstovi[i].gameObject.SetActive(false);	
				Tekstovi2[i].gameObject.SetActive(false);	
			}
			for (int i=0;i<EngleskiTekstovi.Length;i++)
			{
				EngleskiTekstovi[i].SetActive(true);
				EngleskiTekstovi2[i].SetActive(true);				
			}		
			NivoBroj.text="Level";
		}
		else
		{	
			for(int i=0;i<40;i++)
			{
				// Font and material are chosen per label, and NivoBroj is set again on each of the
				// 40 passes.
				if(XMLParser.jezik=="Tajlandski")
				{
					Tekstovi[i].font=ThaiFont;	
					Tekstovi[i].GetComponent<Renderer>().material=ThaiMat;	

					Tekstovi2[i].font=ThaiFont;	
					Tekstovi2[i].GetComponent<Renderer>().material=ThaiMat;	

					NivoBroj.font=ThaiFont;	
					NivoBroj.GetComponent<Renderer>().material=ThaiMat;	
				}
				else
				{
					Tekstovi[i].font=ObicanFont;	
					Tekstovi[i].GetComponent<Renderer>().material=ObicanMat;	
					
					Tekstovi2[i].font=ObicanFont;	
					Tekstovi2[i].GetComponent<Renderer>().material=ObicanMat;	

					NivoBroj.font=ObicanFont;	
					NivoBroj.GetComponent<Renderer>().material=ObicanMat;	
				}


			}
			string Dokument=XMLParser.jezik+"Interfejs";
			aset=(TextAsset)Resources.Load("Lokalizacija/Interfejs/"+Dokument);

			XmlDocument Istorija = new XmlDocument ();
			Istorija.LoadXml (aset.ToString());
			XmlNode PrviNode;


			PrviNode=Istorija.FirstChild; 

			// Entries are picked by fixed child index, so every language file must keep the same
			// node order; Tekstovi[7] and [8] are not assigned here and keep their existing text.
			NivoBroj.text=PrviNode.ChildNodes[23].InnerText;
			Tekstovi[0].text=PrviNode.ChildNodes[52].InnerText;	
			Tekstovi[1].text=PrviNode.ChildNodes[50].InnerText;	
			Tekstovi[2].text=PrviNode.ChildNodes[28].InnerText;	

			string pomstr=PrviNode.ChildNodes[57].InnerText;	
			string salji=string.Empty;
			// Each '#' in entry 57 is replaced by the whole text of entry 65; for example, "a#b"
			// with entry 65 "X" becomes "aXb".
			for(int i=0;i<pomstr.Length;i++)
			{
				if(pomstr[i]=='#')
				{
					salji+=PrviNode.ChildNodes[65].InnerText;	
				}
				else
				{
					salji+=pomstr[i];
				}
			}
			Tekstovi[3].text=salji;	
			Tekstovi[4].text=PrviNode.ChildNodes[29].InnerText;	
			Tekstovi[5].text=PrviNode.ChildNodes[66].InnerText;	
			Tekstovi[6].text=PrviNode.ChildNodes[19].InnerText;	
			Tekstovi[9].text=PrviNode.ChildNodes[40].InnerText;	
			Tekstovi[10].text=PrviNode.ChildNodes[27].InnerText;	
			Tekstovi[11].text=PrviNode.ChildNodes[69].InnerText;	
			Tekstovi[12].text=PrviNode.ChildNodes[56].InnerText;	
			Tekstovi[13].text=PrviNode.ChildNodes[4].InnerText;	
			Tekstovi[14].text=PrviNode.ChildNodes[6].InnerText;	
			Tekstovi[15].text=PrviNode.ChildNodes[68].InnerText;	
			Tekstovi[16].text=PrviNode.ChildNodes[58].InnerText;	
			Tekstovi[17].text=PrviNode.ChildNodes[63].InnerText;	
			Tekstovi[18].text=PrviNode.ChildNodes[22].InnerText;	
			Tekstovi[19].text=PrviNode.ChildNodes[47].InnerText;	
			Tekstovi[20].text=PrviNode.ChildNodes[61].InnerText;	
			Tekstovi[21].text=PrviNode.ChildNodes[35].InnerText;	
			Tekstovi[22].text=PrviNode.ChildNodes[0].InnerText;	
			Tekstovi[23].text=PrviNode.ChildNodes[24].InnerText;	
			Tekstovi[24].text=PrviNode.ChildNodes[62].InnerText;	
			Tekstovi[25].text=PrviNode.ChildNodes[60].InnerText;	
			Tekstovi[26].text=PrviNode.ChildNodes[53].InnerText;	
			Tekstovi[27].text=PrviNode.ChildNodes[25].InnerText;	
			Tekstovi[28].text=PrviNode.ChildNodes[70].InnerText;	
			Tekstovi[29].text=PrviNode.ChildNodes[26].InnerText;	
			Tekstovi[30].text=PrviNode.ChildNodes[71].InnerText;	
			Tekstovi[31].text=PrviNode.ChildNodes[48].InnerText;	
			Tekstovi[32].text=PrviNode.ChildNodes[64].InnerText;	
			Tekstovi[33].text=PrviNode.ChildNodes[37].InnerText;	
			Tekstovi[34].text=PrviNode.ChildNodes[51].InnerText;	
			Tekstovi[35].text=PrviNode.ChildNodes[36].InnerText;	
			Tekstovi[36].text=PrviNode.ChildNodes[59].InnerText;	
			Tekstovi[37].text=PrviNode.ChildNodes[36].InnerText;	
			Tekstovi[38].text=PrviNode.ChildNodes[38].InnerText;	
			Tekstovi[39].text=PrviNode.ChildNodes[39].InnerText;	

			// Arabic text is shaped here and then falls through to VratiVelicinu below, because it
			// is none of the three scaled languages.
			if(XMLParser.jezik=="Arapski"){
				SrediArapski();
			}
			// Vijetnamski and Grcki use 0.75, Ruski uses 0.85, and every other non-English
			// language is reset to 1.
			if(XMLParser.jezik=="Vijetnamski")
			{
				SrediVietnamski();		
			}
			else 
			{
				if(XMLParser.jezik=="Ruski")
				{
					SrediRuski();
				}
				else
				{
					if(XMLParser.jezik=="Grcki")
					{
						SrediGrcki();
					}
					else
						VratiVelicinu();
				}
			}
			for(int i=0;i<40;i++)
			{
				if(i!=7 || i!=8)
				{
					// Tekstovi2 mirrors Tekstovi after shaping, so both labels show identical
					// text.
					Tekstovi2[i].text=Tekstovi[i].text;
				}
			}
			for(int i=0;i<40;i++)
			{
				Tekstovi[i].gameObject.SetActive(true);	
				Tekstovi2[i].gameObject.SetActive(true);	
			}
			for (int i=0;i<EngleskiTekstovi.Length;i++)
			{
				EngleskiTekstovi[i].SetActive(false);	
				EngleskiTekstovi2[i].SetActive(false);	
			}
		}

	}
	
	public void VratiVelicinu()
	{
		float pom=1f;
		for(int i=0;i<40;i++)
		{
			// Example: a stored scale of 0.2 with pom 0.85, as in SrediRuski, gives (0.17, 0.17,
			// 1); y follows x and z is always 1.
			Tekstovi[i].transform.localScale=new Vector3(velicine[i]*pom,velicine[i]*pom,1);
			Tekstovi2[i].transform.localScale=new Vector3(velicine[i]*pom,velicine[i]*pom,1);
		}		
	}

	
	public void SrediRuski()
	{
		float pom=0.85f;
		for(int i=0;i<40;i++)
		{
			Tekstovi[i].transform.localScale=new Vector3(velicine[i]*pom,velicine[i]*pom,1);
			Tekstovi2[i].transform.localScale=new Vector3(velicine[i]*pom,velicine[i]*pom,1);
		}
	}
	
	public void SrediGrcki()
	{
		float pom=0.75f;
		for(int i=0;i<40;i++)
		{
			Tekstovi[i].transform.localScale=new Vector3(velicine[i]*pom,velicine[i]*pom,1);
			Tekstovi2[i].transform.localScale=new Vector3(velicine[i]*pom,velicine[i]*pom,1);
		}			
	}

	
	public void SrediVietnamski()
	{
		float pom=0.75f;
		for(int i=0;i<40;i++)
		{
			Tekstovi[i].transform.localScale=new Vector3(velicine[i]*pom,velicine[i]*pom,1);
			Tekstovi2[i].transform.localScale=new Vector3(velicine[i]*pom,velicine[i]*pom,1);
		}
	}
	public void SrediArapski()
	{
		for(int i=0;i<40;i++)
		{
			Tekstovi[i].text=ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
			Tekstovi2[i].text=ArabicSupport.ArabicFixer.Fix(Tekstovi2[i].text);
		}	
	}
}
