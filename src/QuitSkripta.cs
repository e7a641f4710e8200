/*
 * Runs the quit-confirmation screen. Escape or the No button sends state "0" to Kontroler, and Yes
 * quits the application. A tap counts only when the object under the pointer at release has the
 * same name as the one hit at press. Press and release also drive the shared button-scale
 * animation.
 */
using UnityEngine;

public class QuitSkripta : MonoBehaviour
{
    string rez = string.Empty;
    public GameObject Kontroler;

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Kontroler.SendMessage("PromeniStanje", "0");

        }

        if (Input.GetMouseButtonDown(0))
        {
            // rez keeps the name of the pressed object until the release frame, where it is
            // compared with a fresh raycast.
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
                    case "YesQuitDugme":
                        Application.Quit();
                        break;
                    case "NoQuitDugme":
                        Kontroler.SendMessage("PromeniStanje", "0");
                        break;
                }

            }

        }


    }

    void AnimateButton(GameObject btn, int Onoff)
    {
        if (Onoff == 1)
        {
            if (btn.name.Contains("Dugme"))
            {
                GameObject.Find("HolderZvuci").SendMessage("PustiZvukDugme", 1);

                // A press plays DugmeScale forward and asks HolderZvuci for a click sound. The
                // release branch sets speed to -1 from normalizedTime 1, so the same clip runs
                // backwards to the resting scale.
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

        // Returns the name of the first collider hit within 30 units, or an empty string, which
        // callers treat as no press.
        if (Physics.Raycast(ray2, out hit, 30.0f))
        {
            return hit.transform.name;

        }

        return string.Empty;
    }
}
