/*
 * Pressing this object opens the pause panel, hides the HUD and stops time-scaled updates by
 * setting Time.timeScale to 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Pausa : MonoBehaviour,IPointerDownHandler
{
    public GameObject panelPausa;
    public GameObject hud;
    
    public void OnPointerDown(PointerEventData eventData)
    {
        panelPausa.gameObject.SetActive(true);
        hud.gameObject.SetActive(false);
        Time.timeScale = 0;
    }
}
