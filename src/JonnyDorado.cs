/*
 * Golden target that counts presses. On the fifth press it adds ten points and ten seconds through
 * the Canvas manager, then destroys itself.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JonnyDorado : MonoBehaviour, IPointerDownHandler
{
    /// <summary>
    /// Counts presses. Because the field is public, a value set in the inspector changes how many
    /// more presses are needed.
    /// </summary>
    public int toques;
    public void OnPointerDown(PointerEventData eventData)
    {
        toques++;
        if (toques >= 5)
        {
            ManagerXTiempo manager = GameObject.FindGameObjectWithTag("Canvas").GetComponent<ManagerXTiempo>();
            manager.ModificarScore(10);
            manager.AumentarTiempo();


            Destroy(gameObject, 0);
        }
        
        
    }

   
}
