/*
 * Places a pooled particle under the given parent at pos's x and y with a world z of pos.z, scaled
 * by the rect's width and height; Show plays it.
 */
using UnityEngine;
using map.model;
using fight.model;

namespace fight.effect
{
    public class FireParticle
    {
        private PoolParticle particle;
        public Transform transform;

        public FireParticle(Vector3 pos, float4 rect, Transform parent)
        {
            particle = FightPool.GetObj<PoolParticle>("开火", parent );

            transform = particle.transform;
            // Local z is set to 1 first, then the world z is overwritten with pos.z.
            particle.transform.localPosition = new Vector3(pos.x, pos.y, 1);
            particle.transform.position = new Vector3(particle.transform.position.x, particle.transform.position.y, pos.z);
            particle.transform.localScale = new Vector3(rect.w, rect.h, 1);
        }

        public void Show()
        {
            particle.Play();
        }
    }
}
