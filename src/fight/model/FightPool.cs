/*
 * Static pools for the fight scene. Effect objects are kept in one queue per prefab name: GetObj
 * reuses a queued object or loads and instantiates the prefab, and ReturnObj, called from PoolObj
 * and PoolParticle, resets an object and queues it again. Ship faces are cached separately and
 * matched by their Ship data, while MapAb and the tips panel are created on first use. Clear drops
 * all of it.
 */
using System.Collections.Generic;
using fight.view;
using framework.utils;
using managers;
using map.model;
using static protobufdata.Param;
using UnityEngine;

namespace fight.model
{
    public class FightPool
    {
        private static MapAb ab;
        private static List<FightShipFace> shipFaceList = new List<FightShipFace>();

        public FightPool()
        {
        }

        public static void Clear()
        {
            if (ab != null)
            {
                ab.Destroy();
            }
            ab = null;
            if (tips != null)
            {
                tips.Dispose();
            }
            tips = null;
            dict.Clear();
            shipFaceList.Clear();
        }

        public static MapAb Ab
        {
            get
            {
                if (ab == null)
                {
                    ab = new MapAb();
                }
                return ab;
            }
        }

        private static Dictionary<string, Queue<PoolObj>> dict = new Dictionary<string, Queue<PoolObj>>(); 
        private static FightShipTips tips;

        public static FightShipTips Tips
        {
            get
            {
                if (tips == null)
                {
                    tips = FightShipTips.Init();
                }
                return tips;
            }
        }

        /// <summary>
        /// A returned face is reused only if it was built for the same Ship object, matched by
        /// reference; otherwise a new face is built from the shared MapAb.
        /// </summary>
        public static FightShipFace GetFace(Ship data)
        {
            for (int i = 0; i < shipFaceList.Count; i++)
            {
                FightShipFace f = shipFaceList[i];
                if (f.data == data)
                {
                    shipFaceList.RemoveAt(i);
                    return f;
                }
            }
            FightShipFace face = new FightShipFace(Ab, data);
            return face;
        }

        public static void ReturnFace(FightShipFace face)
        {
            shipFaceList.Add(face);
            face.Reset();
        }

        public static PoolObj GetObj(string name, Transform parent = null)
        {
            return GetObj<PoolObj>(name, parent);
        }

        public static T GetObj<T>(string name, Transform parent = null) where T:PoolObj
        {
            // Without a parent, objects go under Fight.instance, which must exist.
            if (parent == null)
            {
                parent = Fight.instance.transform;
            }
            string key = name;
            if (!dict.ContainsKey(key))
            {
                dict[key] = new Queue<PoolObj>();
            }
            if (dict[key].Count > 0)
            {
                // The cast assumes every object under this key was created with the same T, so a
                // key must always be requested with one component type, as CRIT_BEATEN always is
                // with PoolParticle.
                T obj = (T) dict[key].Dequeue();
                if (obj.transform.parent != parent)
                {
                    obj.transform.SetParent(parent);
                }
                return obj;
            }
            GameObject prefab = Proxies.res.Load("View/Fight/Prefabs/" + name) as GameObject;
            GameObject gameObject = parent == null ? GameObject.Instantiate(prefab) : GameObject.Instantiate(prefab, parent);
            T p = gameObject.AddComponent<T>();
            // New objects start inactive, and callers activate them through SetActive or
            // PoolParticle.Play. Start has not run yet, so this deactivation does not queue the
            // object through PoolObj.OnDisable.
            p.gameObject.SetActive(false);
            p.key = key;
            return p;
        }

        public static void ReturnObj(PoolObj obj)
        {
            string key = obj.key;
            // An object without a key did not come from GetObj, so it is only logged and left
            // alone.
            if (key == null)
            {
                Debug.Log(obj.gameObject.name);
                return;
            }
            if (!dict.ContainsKey(key))
            {
                dict[key] = new Queue<PoolObj>();
            }
            obj.Reset();
            // Reset deactivates the object, which can call back into ReturnObj through
            // PoolObj.OnDisable; this check keeps the object from being queued twice.
            if (!dict[key].Contains(obj))
            {
                dict[key].Enqueue(obj);
            }
        }


        /// <summary>
        /// Loads a fresh instance on every call, outside the pool and without adding a PoolObj.
        /// </summary>
        public static GameObject GetPrefab(string name, Transform parent = null)
        {
            if (parent == null)
            {
                parent = Fight.instance.transform;
            }
            GameObject prefab = Proxies.res.Load("View/Fight/Prefabs/" + name) as GameObject;
            GameObject gameObject = parent == null ? GameObject.Instantiate(prefab) : GameObject.Instantiate(prefab, parent);
            return gameObject;
        }
    }
}
