/*
 * Starts the timed game scene from the start menu, swapping the ambient sound for the button sound
 * and showing a loading panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BotonesEsenaInicio : MonoBehaviour {
    public GameObject panelCargando;
    public AudioSource sonidoBotones;
    public AudioSource sonidoEntorno;

    public void BotonXTiempo()
    {
        // LoadScene takes effect on the next frame, so the steps below still run in this scene.
        SceneManager.LoadScene("EsenaXTiempo");
        sonidoEntorno.Stop();
        sonidoBotones.Play();
        panelCargando.gameObject.SetActive(true);
    }
}
