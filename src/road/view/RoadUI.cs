/*
 * Draws a horizontal road track on which the ship and a boss marker move along local X from -800
 * to 800, scaled by the road length. SetRoad stores that length and must run before SetPos or
 * UpdateBoss, since both divide by it. UpdateBoss stops any running boss tween, places the boss at
 * its reported spot, then tweens it linearly to one end of the track.
 */
using UnityEngine;
using UnityEngine.UI;
using uihandler;
using protobufdata;
using messages.down;
using DG.Tweening;
using managers.constant;

namespace road.view
{
    public class RoadUI : UIItem
    {
        private const int offsetX = 800;

        private Transform ship;
        public Transform boss;
        private RoadBossUI bossUI = null;

        private int len;
        private int currDir;

        private Tweener ani;

        public RoadUI(Transform transformV) : base(transformV)
        {
            ship = Find("ship");

            boss = Find("boss");
            boss.gameObject.SetActive(false);
            bossUI = new RoadBossUI(Find("bossUI"));
            bossUI.SetActive(false);
        }

        public void SetRoad(Param.Road road)
        {
            GetChild<Text>("txt2").text = CampType.GetCampName(1);
            GetChild<Text>("txt1").text = CampType.GetCampName(2);

            len = road.length;
        }

        public void SetPos(float f, int dir)
        {
            if (ship == null)
            {
                return;
            }

            if (dir != currDir)
            {
                currDir = dir;
                // A dir of 1 turns the ship 180 degrees about Y so it faces the other way.
                ship.rotation = Quaternion.Euler(0, dir == 1 ? 180 : 0, 0);
            }

            // Maps progress onto the track, for example f=1 and len=200 gives 100/200*1600-800=0,
            // the centre.
            float newX = f * 100 / len * 1600 - 800;
            ship.transform.localPosition = new Vector2(newX, ship.transform.localPosition.y);
        }

        public void UpdateBoss(ActBossUpdate data)
        {
            boss.gameObject.SetActive(data.x != -1);

            if (ani != null)
            {
                // Stops the previous tween so two tweens never move the boss at once.
                ani.Kill();
            }

            if (data.x != -1)
            {
                int len2;
                // len2 is the distance left to the end the boss moves toward: x when heading to
                // the start, len-x otherwise.
                if (data.dir == -1)
                {
                    len2 = data.x;
                }
                else
                {
                    len2 = len - data.x;
                }
           
                float newX = data.x * 1f / len * 1600 - 800;
                boss.transform.localPosition = new Vector2(newX, ship.transform.localPosition.y);

                int offset = data.dir * offsetX;
                // Integer division drops fractions, so 50/20 gives 2 seconds, and a speed of 0
                // throws.
                int time = len2 / data.speed;
                ani = boss.DOLocalMoveX(offset, time);
                ani.SetEase(Ease.Linear);
            }

            bossUI.Update(data);
        }
    }
}
