/*
 * Localizes the first Tekstovi and Tekstovi2 labels from XMLParser.jezik. For Engleski it hides
 * them and shows the EngleskiTekstovi objects. For any other language it sets a Thai or ordinary
 * font and material, then reads entry 28 of the interface XML for that language. It applies Arabic
 * shaping when needed, copies the text to Tekstovi2, and swaps visibility the other way.
 */
using UnityEngine;
using System.Xml;

public class XMLContinue : MonoBehaviour {
	
	public Material ObicanMat;
	public Font ObicanFont;
	public Material ThaiMat;
	public Font ThaiFont;
	
	public GameObject[] EngleskiTekstovi;
	public GameObject[] EngleskiTekstovi2;
	
	public GameObject[] OstaliTekstovi;
	
	public TextMesh[] Tekstovi;
	public TextMesh[] Tekstovi2;
	
	private TextAsset aset;
	
	
	// Use this for initialization
	void Start () {
		PromeniJezik();
	}
	
	public void PromeniJezik()
	{
		if(XMLParser.jezik=="Engleski")
		{		
			// Only index 0 is handled, so just the first entries of Tekstovi and Tekstovi2 are
			// touched.
			for(int i=0;i<1;i++)
			{
				Tekstovi[i].gameObject.SetActive(false);	
				Tekstovi2[i].gameObject.SetActive(false);	
			}
			for (int i=0;i<EngleskiTekstovi.Length;i++)
			{
				EngleskiTekstovi[i].SetActive(true);
				// EngleskiTekstovi2 is indexed by the length of EngleskiTekstovi, so it needs at
				// least as many entries.
				EngleskiTekstovi2[i].SetActive(true);				
			}		
		}
		else
		{	
			for(int i=0;i<1;i++)
			{
				if(XMLParser.jezik=="Tajlandski")
				{
					Tekstovi[i].font=ThaiFont;	
					Tekstovi[i].GetComponent<Renderer>().material=ThaiMat;	
					
					Tekstovi2[i].font=ThaiFont;	
					Tekstovi2[i].GetComponent<Renderer>().material=ThaiMat;	
				}
				else
				{
					Tekstovi[i].font=ObicanFont;	
					Tekstovi[i].GetComponent<Renderer>().material=ObicanMat;	
					
					Tekstovi2[i].font=ObicanFont;	
					Tekstovi2[i].GetComponent<Renderer>().material=ObicanMat;	
				}
				
				
			}
			string Dokument=XMLParser.jezik+"Interfejs";
			// Example: jezik "Ruski" loads Lokalizacija/Interfejs/RuskiInterfejs from Resources; a
			// missing asset leaves aset null, and the next line throws.
			aset=(TextAsset)Resources.Load("Lokalizacija/Interfejs/"+Dokument);
			
			XmlDocument Istorija = new XmlDocument ();
			Istorija.LoadXml (aset.ToString());
			XmlNode PrviNode;
			
			
			// FirstChild is used as the container, so the file must begin directly with that
			// element; index 28 counts every child node, including comments.
			PrviNode=Istorija.FirstChild; 
			
			Tekstovi[0].text=PrviNode.ChildNodes[28].InnerText;	

			Debug.Log("text je : " +PrviNode.ChildNodes[28].InnerText);


			if(XMLParser.jezik=="Arapski"){
				// Shaping runs before the copy below, so Tekstovi2 ends up with the shaped text
				// from Tekstovi.
				SrediArapski();
			}
			for(int i=0;i<1;i++)
			{
				if(i!=7 || i!=8)
				{
					Tekstovi2[i].text=Tekstovi[i].text;
				}
			}
			for(int i=0;i<1;i++)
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
	public void SrediArapski()
	{
		for(int i=0;i<1;i++)
		{
			Tekstovi[i].text=ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
			Tekstovi2[i].text=ArabicSupport.ArabicFixer.Fix(Tekstovi2[i].text);
		}	
	}	
}
