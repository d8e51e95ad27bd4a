using UnityEngine;
using UnityEngine.EventSystems;

public class AumentarPuntos : MonoBehaviour, IPointerDownHandler
{

    /// <summary>
    /// Friendly object: a tap adds one point, which also plays the Jonny sound, then removes it.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        int amountModificar = 1;
        // Requires a Canvas-tagged object carrying ManagerXTiempo in the scene.
        ManagerXTiempo manager = GameObject.FindGameObjectWithTag("Canvas").GetComponent<ManagerXTiempo>();
        manager.ModificarScore(amountModificar);
        Destroy(gameObject, 0);


    }



}
