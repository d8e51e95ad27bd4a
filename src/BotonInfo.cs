/*
 * Opens and closes one assigned panel by toggling its active state, for use as button callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
public class BotonInfo : MonoBehaviour
{
    public GameObject panel;
    public void AbrirPane()
    {
        panel.SetActive(true);
    }

    public void CerrarPanel()
    {
        panel.SetActive(false);
    }
}
