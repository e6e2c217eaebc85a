/*
 * Plays the crit-hit particle effect, scaled to a rectangle under parent, as a ship's death
 * effect; the particle returns itself to the pool when it finishes.
 */
using DG.Tweening;
using fight.model;
using fight.view;
using framework.utils;
using managers;
using map.model;
using UnityEngine;

namespace fight.effect
{
    public class DieParticle
    {
        public DieParticle()
        {
        }

        public static void Show(Transform parent, float4 rect, float f)
        {
            PoolParticle particle = FightPool.GetObj<PoolParticle>(FightEftName.CRIT_BEATEN, parent);
            // x and y come from the rect, and the depth sits 0.1 below f.
            particle.transform.localPosition = new Vector3(rect.x, rect.y, f - 0.1f);
            particle.transform.localScale = new Vector3(rect.w, rect.h, rect.w);
            // Each child also gets the same scale directly.
            for (int i = 0; i < particle.transform.childCount; i++)
            {
                particle.transform.GetChild(i).localScale = new Vector3(rect.w, rect.h, rect.w);
            }
            particle.Play();
        }
    }
}
