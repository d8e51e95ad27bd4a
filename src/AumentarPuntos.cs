/*
 * Pressing this object adds one point through the score manager on the Canvas-tagged object, then
 * destroys the pressed object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class AumentarPuntos : MonoBehaviour, IPointerDownHandler
{

    public void OnPointerDown(PointerEventData eventData)
    {
        ManagerXTiempo manager = GameObject.FindGameObjectWithTag("Canvas").GetComponent<ManagerXTiempo>();
        manager.ModificarScore(1);
        Destroy(gameObject, 0);


    }



}
