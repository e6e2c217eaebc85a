/*
 * Places a pooled effect, such as the shield or heal prefab, on a rectangle under parent at depth
 * f minus 0.1 and activates it; the z scale is 0 because only x and y are given.
 */
using fight.model;
using fight.view;
using framework.utils;
using managers;
using map.model;
using static protobufdata.Param;
using UnityEngine;
using utils;

namespace fight.effect
{
    public class Shield
    {
        public Shield()
        {
        }

        public static void ShowAni(string res, Transform parent, float4 rect, float f)
        {
            GameObject obj = FightPool.GetObj(res, parent).gameObject;
            obj.transform.localPosition = new Vector3(rect.x, rect.y, f - 0.1f);
            obj.transform.localScale = new Vector3(rect.w, rect.h);
            obj.gameObject.SetActive(true);
        }
    }
}
