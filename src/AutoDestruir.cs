/*
 * Destroys this object once its 2D trigger collider touches an object tagged Limite.
 */
using UnityEngine;

public class AutoDestruir : MonoBehaviour {
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Limite")
        {
            Destroy(gameObject, 0);
        }
    }
}
