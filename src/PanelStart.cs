/*
 * Pressing the start panel begins the round through the Canvas manager's Comenzar, then destroys
 * the panel so it can't be pressed again.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PanelStart : MonoBehaviour, IPointerDownHandler
{
    public void OnPointerDown(PointerEventData eventData)
    {
        ManagerXTiempo manager = GameObject.FindGameObjectWithTag("Canvas").GetComponent<ManagerXTiempo>();
        manager.Comenzar();

        Destroy(gameObject, 0);

    }
}
