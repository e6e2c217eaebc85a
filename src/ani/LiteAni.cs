/*
 * Ties an animation object's lifetime to the END event of the given AniEventBehaviour: when the
 * event fires, the object is destroyed.
 */
using UnityEngine;
using component;
using com.jallevia.events;

namespace ani
{
    public class LiteAni
    {
        GameObject ani;
        public LiteAni(GameObject ani, AniEventBehaviour behaviour)
        {
            this.ani = ani;
            behaviour.AddListener("END",AniEnd,true);
        }
        void AniEnd()
        {
            GameObject.Destroy(this.ani);
        }
    }
}
