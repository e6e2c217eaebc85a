/*
 * A pooled particle effect that returns itself to the pool once its system's duration has passed
 * after Play.
 */
using UnityEngine;

namespace fight.model
{
    public class PoolParticle : PoolObj
    {
        ParticleSystem particle;
        bool startPlay;
        float endTime = float.MaxValue;
        public PoolParticle()
        {
        }

        void Awake()
        {
            gameObject.SetActive(false);
            particle = GetComponent<ParticleSystem>();
            // A Play call that came before the particle system was cached is replayed here.
            if (startPlay)
            {
                Play();
            }
        }

        void Update()
        {
            if (Time.time > endTime)
            {
                FightPool.ReturnObj(this);
                // Resetting endTime makes the return happen only once per Play.
                endTime = float.MaxValue;
            }
        }

        public void Play()
        {
            gameObject.SetActive(true);
            if (particle == null)
            {
                startPlay = true;
                return;
            }
            endTime = Time.time + particle.main.duration;
            // Restarts the system from time zero, children included, before playing.
            particle.Simulate(0, true,true);
            particle.Play();
        }
    }
}
