/*
 * Moves the object each physics step by a per-second vector scaled by the step time, in the chosen
 * space, which defaults to the object's own space.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class Moviminto: MonoBehaviour
    {
        public Vector3andSpace movimintoXsegundo;

        private void FixedUpdate()
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step length, so the movement is
            // per second of game time.
            transform.Translate(movimintoXsegundo.value * Time.deltaTime, movimintoXsegundo.space);
        }

        /// <summary>
        /// Serializable so the vector and its space can be edited together in the inspector.
        /// </summary>
        [System.Serializable]
        public class Vector3andSpace
        {
            public Vector3 value; 
            public Space space = Space.Self;
        }
    }
}
