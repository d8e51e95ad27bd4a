/*
 * Pause-menu button handlers resume play, quit to the start scene, or restart the timed scene, and
 * each one sets Time.timeScale back to 1 after Pausa set it to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BotonesPausa : MonoBehaviour {
    public GameObject hudVisible;
    public GameObject panelLoading;


    public void BotonContinue()
    {
        Time.timeScale = 1;
        hudVisible.SetActive(true);
        this.gameObject.SetActive(false);
    }

    public void BotonExit()
    {
        panelLoading.gameObject.SetActive(true);
        SceneManager.LoadScene("EsenaInicio");
        // Time scale is global and carries across scene loads, so without this the loaded scene
        // would start frozen.
        Time.timeScale = 1;
    }

    public void BotonReinicio()
    {
        ManagerXTiempo manager = GameObject.FindGameObjectWithTag("Canvas").GetComponent<ManagerXTiempo>();
        // Puts score and timer back to their idle values on the current manager before the reload.
        manager.ResetVariables();

        panelLoading.gameObject.SetActive(true);

        SceneManager.LoadScene("EsenaXTiempo");
        Time.timeScale = 1;
    }

    
    
}
