/*
 * Animates one cannonball of a volley from the attacking ship to the defending ship. The
 * constructor places the fire particle, the pooled ball and the hit particle, then schedules
 * Begin. Begin flies the ball in an arc, and End plays the hit and dispatches events. Ball i of
 * len launches fireDelay times i seconds after construction, and only the first and last balls
 * dispatch their extra events.
 */
using fight.view;
using framework.utils;
using map.model;
using fight.model;
using com.jallevia.events;
using managers;
using UnityEngine;
using DG.Tweening;

namespace fight.effect
{
    public class Ball : EventDispatcher
    {
        public Ball(float4 rect, float4 tRect, Delay delay, int i, int len, int effect, FightShip atkShip, FightShip defShip)
        {
            isFirst = i == 0;
            isLast = i == len - 1;
            this.atkShip = atkShip;
            this.defShip = defShip;

            pos = new Vector3(rect.x, rect.y, atkShip.insideZ);
            beginObj = new FireParticle(pos, tRect, atkShip.face.transform);
            endObj = new HitParticle(endPos, effect, i, len, defShip);

            ball = FightPool.GetObj("炮弹");

            Vector3 bPos = beginObj.transform.position;
            transform = ball.transform;
            transform.position = new Vector3(bPos.x, bPos.y, bPos.z);
            float scale = atkShip.transform.localScale.x;
            // The ball starts at danScale times the attacker's scale, so 0.4 × 2 = 0.8, and tweens
            // toward the defender's scale during flight.
            transform.localScale = new Vector3(danScale * scale, danScale * scale, danScale * scale);

            endPos = endObj.transform.position;

            // Staggers the volley so that ball 3 launches after 0.3 seconds.
            delay.SetTimeOut(Begin, fireDelay * i);



        }

        private void Begin()
        {
            ball.gameObject.SetActive(true);
            beginObj.Show();
            float scale = defShip.transform.localScale.x;
            Vector3 scale2 = new Vector3(danScale * scale, danScale * scale, danScale * scale);
            transform.DOScale(scale2, duration);
            // The arc is 1.2 high when the target is above the ball and 3 otherwise, with one jump
            // lasting duration seconds.
            tweener = transform.DOJump(endPos, endPos.y > transform.position.y ? 1.2F : 3F, 1, duration, false);
            tweener.SetEase(Ease.Linear);
            tweener.OnComplete(End);

            Proxies.sound.ShowSound("开炮");
        }

        private void End()
        {
            tweener.Kill();
            tweener = null;

            ball.gameObject.SetActive(false);
            
            endObj.Show();

            // A single-ball volley is both first and last, so it fires all three events in this
            // order.
            if (isFirst)
                Dispatch("开火动画第一下命中");
            
                

            Dispatch("开火动画击中");

            if (isLast)
                Dispatch("开火动画完成");
        }

        /// <summary>
        /// Only kills a tween that is still running.
        /// </summary>
        public void Clear()
        {
            if (tweener != null)
                tweener.Kill();
        }

        #region 参数***************************
        private float duration = 1.3F;
        private const float danScale = 0.4f;
        private float fireDelay = 0.1F;

        #endregion

        #region 成员***********************************
        private UnityEngine.Transform transform;
        private bool isFirst;
        private FireParticle beginObj;
        private HitParticle endObj;
        private Vector3 pos;
        private Vector3 endPos;
        private bool isLast;
        private PoolObj ball;
        private FightShip atkShip, defShip;
        private Sequence tweener;
        #endregion
    }
}
