using UnityEngine;
using UnityEngine.EventSystems;

public class PanelStart : MonoBehaviour, IPointerDownHandler
{
    public void OnPointerDown(PointerEventData eventData)
    {
        ManagerXTiempo validarManager = GameObject.FindGameObjectWithTag("Canvas").GetComponent<ManagerXTiempo>();
        validarManager.Comenzar();

        // Destroying the panel lets Comenzar run only once per panel.
        Destroy(gameObject, 0);

    }
}
