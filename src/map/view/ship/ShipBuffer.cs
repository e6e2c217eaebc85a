/*
 * Keeps up to three status animations under a "buffer" GameObject. ShowBuffer creates or destroys
 * each one from a type code and an sos code on every call. The caller is expected to parent the
 * transform to a ship.
 */
using managers;
using UnityEngine;

namespace map.view.ship
{
    public class ShipBuffer
    {
        public Transform transform;
        private GameObject fightAni;
        private GameObject sosAni;
        private GameObject watchAni;

        public ShipBuffer()
        {
            var obj = new GameObject("buffer");
            transform = obj.transform;
        }

        /// <summary>
        /// type 3 shows the fight animation and type 11 the watch animation; sos 2 shows the help
        /// animation. Any other value destroys the matching animation. Unity's bool test treats a
        /// destroyed object as false, so an animation destroyed here is created again the next time
        /// its condition holds.
        /// </summary>
        public void ShowBuffer(int type, int sos)
        {
            if (type == 3)
            {
                if (!fightAni)
                {
                    fightAni = GetAni("战斗中动画");
                }
            }
            else
            {
                if (fightAni != null)
                {
                    GameObject.Destroy(fightAni);
                }
            }

            if (type == 11)
            {
                if (!watchAni)
                {
                    watchAni = GetAni("观战");
                }
            }
            else
            {
                if (watchAni != null)
                {
                    GameObject.Destroy(watchAni);
                }
            }

            if (sos == 2)
            {
                if (!sosAni)
                {
                    sosAni = GetAni("战斗中求救动画");
                }
            }
            else
            {
                if (sosAni != null)
                {
                    GameObject.Destroy(sosAni);
                }
            }
        }

        private GameObject GetAni(string str)
        {
            var obj = Proxies.res.Load("View/Fight/Prefabs/" + str) as GameObject;
            // false keeps the prefab's local transform under the buffer instead of its world
            // position.
            GameObject temp = GameObject.Instantiate<GameObject>(obj, transform, false);
            return temp;
        }
    }
}
