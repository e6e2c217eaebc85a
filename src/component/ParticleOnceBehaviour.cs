/*
 * Destroys its GameObject once every ParticleSystem found at Start in it and its children has
 * stopped.
 */
using UnityEngine;
using System.Linq;

namespace component
{
    public class ParticleOnceBehaviour : MonoBehaviour
    {
        private ParticleSystem[] particleSystems;

        // Use this for initialization
        void Start()
        {
            particleSystems = this.GetComponentsInChildren<ParticleSystem>();
        }

        // Update is called once per frame
        void Update()
        {
            // All returns true on an empty array, so an object without particle systems is
            // destroyed on its first Update.
            bool ab = particleSystems.All((ps) => { return ps.isStopped; });
            if (ab)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
