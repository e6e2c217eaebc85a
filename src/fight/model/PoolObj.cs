/*
 * Base component for pooled objects: once Start has run, any deactivation, whether from Reset or
 * from anything else, returns the object to FightPool under its key.
 */
using UnityEngine;

namespace fight.model
{
    public class PoolObj:MonoBehaviour
    {
        public string key;
        bool isStart;
        public PoolObj()
        {
        }

        public virtual void Reset()
        {
            gameObject.SetActive(false);
        }

        void Start()
        {
            isStart = true;
        }

        void OnDisable()
        {
            if (isStart)
            {
                FightPool.ReturnObj(this);
            }
        }
    }
}
