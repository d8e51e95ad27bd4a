/*
 * Pressing this object takes away one point through the Canvas manager, which plays the enemy
 * sound for -1 and keeps the stored score from going below zero. The object is then destroyed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DisminuirPuntos : MonoBehaviour,IPointerDownHandler
{

    public void OnPointerDown(PointerEventData eventData)
    {
        ManagerXTiempo manager = GameObject.FindGameObjectWithTag("Canvas").GetComponent<ManagerXTiempo>();
        manager.ModificarScore(-1);
        Destroy(gameObject, 0); 


    }

}
