/*
 * Switches all game audio on or off through AudioListener.pause and keeps two icons in step, so
 * only the icon for the current state is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class BotonesSonido : MonoBehaviour {

    public Image sonSi;
    public Image sonNo;

    /// <summary>
    /// The pause flag is global and outlasts scene loads, so the icons are matched to it on Awake
    /// instead of assuming sound is on.
    /// </summary>
    private void Awake()
    {
        if(AudioListener.pause == false)
        {
            sonSi.gameObject.SetActive(true);
            sonNo.gameObject.SetActive(false);
        }
        else
        {
            sonSi.gameObject.SetActive(false);
            sonNo.gameObject.SetActive(true);
        }
        
    }

    public void SonidoSi()
    {
        AudioListener.pause = false;
        sonNo.gameObject.SetActive(false);
        sonSi.gameObject.SetActive(true);

    }
    public void SonidoNo()
    {
        AudioListener.pause = true;
        sonSi.gameObject.SetActive(false);
        sonNo.gameObject.SetActive(true);
    }
}
