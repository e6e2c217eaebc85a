/*
 * Builds and plays the impact effect for one shell of a volley on a defending ship. The
 * constructor picks a normal, crit or miss effect and its sound from effect 0, 1 or any other
 * value, fetches the effect from the pool under the ship's suffer transform and places it. Show
 * plays it later.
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
    public class HitParticle
    {
		private PoolParticle particle;
        private string soundType;
        public Transform transform;

        public HitParticle(Vector4 pos,int effect,int idx,int len,FightShip defShip)
        {
            string fightEft;
            if (effect == 0)
            {
                fightEft = FightEftName.NORMAL_BEATEN;
                soundType = "中弹";
            }
            else if (effect == 1)
            {
                fightEft = FightEftName.CRIT_BEATEN;
                soundType = "中弹（暴击）";
            }
            else
            {
                fightEft = FightEftName.MISS_BEAT;
                soundType = "炮弹落水";
            }
            
            float4 faceRect = defShip.face.fightData.sufferPos_Size;
            
            particle = FightPool.GetObj<PoolParticle>(fightEft, defShip.face.suffer.transform);
            transform = particle.transform;
            float f,x,y;
            
            // The hit rect width is split into len equal slots, and shell idx lands at a random
            // point inside its own slot, counted in thousandths for the integer random call. For
            // example, w 3, len 3 and idx 1 give a range of 1000 to 2000, which becomes x from
            // about -0.5 to 0.5 after centering.
            float widthUnit = faceRect.w / len;
            int minX = UnityEngine.Mathf.RoundToInt(idx * widthUnit * 1000);
            int maxX = UnityEngine.Mathf.RoundToInt((idx + 1) * widthUnit * 1000);

            float rand = (XMath.GetRandom(minX, maxX) / 1000f);

            x = rand - faceRect.w / 2;

            // Misses spread over a taller band and take a depth pushed 0.5 further away from
            // sufferY, while hits sit at the ship's insideZ.
            if (effect == 2)
            {
                y = faceRect.h * XMath.GetRandom(-80, 60) / 100;
                f = defShip.z + y;
                f += f < defShip.face.sufferY ? -0.5f : 0.5f;
            }
            else
            {
                y = faceRect.h * XMath.GetRandom(-50, 51) / 100;
                f = defShip.insideZ;
            }
            particle.transform.localPosition = new Vector3(x, y);
            Vector3 position = particle.transform.position;
            position.z = f;
            particle.transform.position = position;
        }

		public void Show()
		{
            this.particle.Play();
			Proxies.sound.ShowSound(this.soundType);
		}
    }
}
