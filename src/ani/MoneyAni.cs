/*
 * Plays a burst of coins that fly into the main info bar's coin display. MoneyAni instantiates the
 * prefab, picks 3, 5 or 7 coins by profit and scatters their start points around the template
 * child "bi". It then starts one MoneyAniItem per coin with a 0.05 s stagger. Each coin appears at
 * its point, waits 0.6 s, flies to the counter in 0.3 s and reports back; once every coin has
 * reported, the prefab is destroyed. All timeouts run on a Delay bound to a MonoFrameObject added
 * to the prefab itself.
 */
using DG.Tweening;
using framework;
using framework.gui;
using framework.utils;
using managers;
using mainui.ui;
using System;
using System.Collections.Generic;
using UnityEngine;
using utils;

namespace ani
{
    public class MoneyAni
    {
        /// <summary>
        /// Holds the coin count, then counts down as coins finish; reaching 0 destroys the prefab.
        /// </summary>
        int len;
        GameObject ani;
        public MoneyAni(long profit)
        {

            ani = GetAni("Prefabs/ani/获得银币", Core.aniCanvas.gameObject.transform);
            var delay = new Delay(ani.AddComponent<MonoFrameObject>());

            Transform bi = ani.transform.Find("bi");
            // The bounds are inclusive: 3500 gives 3 coins, 3501 gives 5, and 10001 gives 7.
            if (profit <= 3500)
            {
                len = 3;
            }
            else if (profit <= 10000)
            {
                len = 5;
            }
            else
            {
                len = 7;
            }
            List<Vector3> posList = new List<Vector3>(len);
            // Centres the row on bi, e.g. len 5 gives begin -2 and end 3, so i runs -2..2 and the
            // x offsets are 0.6 apart.
            int begin = -Mathf.FloorToInt(len / 2f);
            int end = -begin + 1;
            float w = 0.6f;
            for (int i = begin; i < end; i++)
            {
                // Each point also gets a random offset from XMath.GetRandom(-5, 5) divided by 10
                // on both x and y.
                float x = i * w + XMath.GetRandom(-5, 5) / 10f;
                float y = XMath.GetRandom(-5, 5) / 10f;
                Vector3 pos = new Vector3(bi.position.x + x, bi.position.y + y, bi.position.z);
                posList.Add(pos);
            }
            // Shuffling means the staggered start order does not follow left-to-right.
            ObjectUtils.Shuffle<Vector3>(posList);
            for (int i = 0; i < len; i++)
            {
                new MoneyAniItem(delay,i * 0.05f, bi, posList[i], AniDone);
            }
        }
        void AniDone()
        {
            len--;
            if (len==0)
            {
                GameObject.Destroy(ani);
            }

        }
        private GameObject GetAni(string path,Transform parant=null)
        {
            GameObject ani;
            if (parant==null)
            {
                
                ani = GameObject.Instantiate(Proxies.res.Load(path)) as GameObject;
            }
            else
            {
                
                ani = GameObject.Instantiate(Proxies.res.Load(path), parant) as GameObject;
            }
         
            return ani;
        }
      

    }
    class MoneyAniItem
    {
        Transform transform;
        Transform bi;
        Vector3 pos;
        Delay delay;
        Action aniDone;
        public MoneyAniItem(Delay delay,float f, Transform bi, Vector3 pos,Action aniDone)
        {
            // The first coin (delay 0) moves the template bi itself; the others clone bi when
            // their timeout fires.
            if (f == 0)
            {
                transform = bi;
            }
            this.aniDone = aniDone;
            this.pos = pos;
            this.bi = bi;
            this.delay = delay;
            delay.SetTimeOut(NewBi, f);
        }
        void NewBi()
        {
            if (transform == null)
            {
                // The clone goes under bi's parent, with worldPositionStays false.
                transform = GameObject.Instantiate(bi, bi.parent, false);
            }
           
            transform.position = pos;
            delay.SetTimeOut(Move, 0.6f);
        }
        void Move()
        {
            // The target is read when the move starts, so it follows the coin display if that has
            // moved.
            Vector3 p = MainInfoUI.instance.moneyCoin.position;
            var t = transform.DOMove(p, 0.3f);
            t.OnComplete(AniDone);
        }
        void AniDone()
        {
            // The owner's countdown runs before destroy; for the first coin this destroys the
            // template bi.
            aniDone();
            GameObject.Destroy(transform.gameObject);
        }
    }
}
