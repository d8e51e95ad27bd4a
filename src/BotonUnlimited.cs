/*
 * Pressing this object shows the assigned panel, and CerrarPanel hides it again by deactivating
 * the same object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BotonUnlimited : MonoBehaviour, IPointerDownHandler
{
    public GameObject panel;
    public void OnPointerDown(PointerEventData eventData)
    {
        panel.SetActive(true);
    }

    public void CerrarPanel()
    {
        panel.SetActive(false);
    }
}
