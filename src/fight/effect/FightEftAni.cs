/*
 * Places a pooled effect at a local position under parent with the given scale and activates it;
 * the depth is always f minus 0.1, whatever pos.z held.
 */
using fight.model;
using fight.view;
using framework.utils;
using managers;
using static protobufdata.Param;
using UnityEngine;
using utils;

namespace fight.effect
{
    public class FightEftAni
    {
        public FightEftAni()
        {
        }

        public static void ShowAni(string eftRes, Transform parent, Vector3 pos,float f, Vector3 sacle)
        {
            PoolObj obj = FightPool.GetObj(eftRes, parent);
            pos.z = f - 0.1f;
            obj.transform.localPosition = pos;
            obj.transform.localScale = sacle;
            obj.gameObject.SetActive(true);
        }
    }
}
