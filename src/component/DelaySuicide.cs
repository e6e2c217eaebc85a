/*
 * Destroys its GameObject delay seconds after Start.
 */
using UnityEngine;

namespace component
{
    public class DelaySuicide : MonoBehaviour
    {
        public float delay = 0f;
        // Use this for initialization
        void Start()
        {
            // Invoke finds the method by its name, so this string must match Sucide exactly.
            this.Invoke("Sucide", delay);
        }

        void Sucide()
        {
            Destroy(this.gameObject);
        }
    }
}
