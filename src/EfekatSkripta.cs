using UnityEngine;

// Za pozadinske panoe u gameplay-u

public class EfekatSkripta : MonoBehaviour 
{		void Start () 
		{		GetComponent<Renderer>().sortingLayerName = "Pozadina";
				GetComponent<Renderer>().sortingOrder = 1;
		}
}
