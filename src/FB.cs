/*
 * Tries to open a page in the Facebook app first and may also open the web address.
 */
using UnityEngine;

public class FB : MonoBehaviour
{
    public void abrirFB()
    {


        float t = Time.timeSinceLevelLoad;
        Application.OpenURL("fb://www.facebook.com/ExampleStudioPage/");
        // If no more than one second of level time has passed across the app call, the web link is
        // opened as well.
        if (Time.timeSinceLevelLoad - t <= 1.0f)
        {
            Application.OpenURL("https://www.facebook.com/ExampleStudioPage/");
        }
    }
}
