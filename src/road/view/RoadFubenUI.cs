/*
 * Runs the bottom bar of a dungeon run: reward icons plus quick-complete and exit buttons. Each
 * button calls stopAct to pause travel and opens a dialog. Cancel calls moveAct to resume, and
 * confirming calls CompleteFuben or LeaveRoad on the RoadModel. Show grows the icon list to fit
 * the rewards and fills each slot. Rewards also found in the fight proxy's booty list start a fly
 * animation. The content width follows the icon count.
 */
using framework.utils;
using framwork.cc;
using managers;
using messages.down;
using System;
using System.Collections.Generic;
using UnityEngine;
using uihandler;

namespace road.view
{
    /// <summary>
    /// 副本的底部的奖励飞出来
    /// </summary>
    public class RoadFubenUI : UIItem
    {
        /// <summary>
        /// Starts with the template icon already in the layout; NewIcon appends clones and the list
        /// never shrinks.
        /// </summary>
        private List<FubenFeiIcon> iconList;
        road.model.RoadModel pm;
        Action stopAct;
        Action moveAct;
        RectTransform contentRect;
        Transform faceGroup;
        Transform baseTxtT;
        Transform baseIconT;

        /// <summary>
        /// Horizontal step between icons, also used as the content width per icon.
        /// </summary>
        int spX = 116;

        public RoadFubenUI(Transform transformV, road.model.RoadModel pm, Action stopAct, Action moveAct) : base(transformV)
        {
            this.pm = pm;
            this.stopAct = stopAct;
            this.moveAct = moveAct;
            Transform contentV = Find("body/view/content");
            contentRect = contentV.GetComponent<RectTransform>();
            baseIconT = contentV.Find("iconGroup").GetChild(0);
            baseTxtT = contentV.Find("txtGroup").GetChild(0);
            faceGroup = contentV.Find("faceGroup");
            iconList = new List<FubenFeiIcon>();
            //已存在的
            Icon icon = new Icon(baseIconT, 100, 100, baseTxtT, faceGroup);
            iconList.Add(new FubenFeiIcon(icon));

            new XButton(Find("btn0"), C.c("快速完成"), ClickSoon, Find("btn0Txt"));
            new XButton(Find("btn1"), C.c("退出"), ClickExit, Find("btn1Txt"));
        }

        private void ClickSoon()
        {
            stopAct();
            string body = C.c("跳过战斗,立即完成本次副本")+"\n"+C.c("(VIP等级越高，每日免费使用次数越多)");
            // With free uses left, the free dialog shows the VIP level and remaining uses;
            // otherwise a payment dialog shows the coin cost cmpfbTongbao.
            if (Proxies.player.vo.cmpfbNum > 0)
            {
                FreeAlert.Show(body,OkSoon, Cancel, C.c("立即完成"), 
                    string.Format(C.c("您是VIP{0}，今日还可免费使用{1}次"),
                    Style.SetColor(Proxies.player.vo.vipLevel.ToString(),"#00FF00"), Proxies.player.vo.cmpfbNum),
                    distance:framework.gui.MonoWapper.LayerDistance.Lv1);
            }
            else
            {
                MoneyAlert.Show(body, OkSoon, Cancel, C.c("立即完成"),
                    Proxies.player.vo.cmpfbTongbao, 3,distance:framework.gui.MonoWapper.LayerDistance.Lv1);
            }
        }
        private void OkSoon()
        {
            // Blocked only when no free uses remain and the balance is below the cost; for example
            // 0 free, cost 50 and balance 30 shows a notice and resumes travel.
            if (Proxies.player.vo.cmpfbNum <= 0 && Proxies.player.Tongbao < Proxies.player.vo.cmpfbTongbao)
            {
                Alert.ShowNotice(C.c("金币不够"));
                moveAct();
                return;
            }
            // Travel is not resumed here; the request goes to the model.
            pm.CompleteFuben();
        }

        private void ClickExit()
        {
            stopAct();
            Alert.Show(C.c("确定退出当前副本吗"), OkExit, Cancel,distance: framework.gui.MonoWapper.LayerDistance.Lv1);
        }

        private void Cancel()
        {
            moveAct();
        }

        private void OkExit()
        {
            // Confirming exit does not resume travel; only the leave request is sent.
            pm.LeaveRoad();
        }

        /// <summary>
        /// 添加需要显示的ICON
        /// </summary>
        /// <param name="rawTreasure"></param>
        public void Show(List<Booty> rawTreasure)
        {
            //需要删除失去的道具，是需要比较全部奖励的
            List<Booty> full = Proxies.fight.fubenBootyItem;
            //获得icon总数
            int iconCount = iconList.Count;
            //如果icon总数  小于 需要显示的奖励数量  则手动添加
            for (int i = iconCount; i < rawTreasure.Count; i++)
            {
                NewIcon(i);
            }
            //将当前的数据显示
            for (int i = 0; i < rawTreasure.Count; i++)
            {
                Booty booty = rawTreasure[i];
                // Slots beyond the reward count keep whatever they showed before.
                FubenFeiIcon icon = iconList[i];
                icon.ShowBooty(booty);
            }

            //失去的道具
            if (full != null)
            {
                //逆序显示
                for (int i = rawTreasure.Count - 1; i >= 0; i--)
                {
                    if (iconList.Count <= i)
                    {
                        NewIcon(i);
                    }
                    FubenFeiIcon icon = iconList[i];
                    //全部
                    Booty fubenBootyItem = null;
                    // Matches by item serial number and takes the first entry in the full list.
                    foreach(Booty item in full)
                    {
                        // icon.booty was set by ShowBooty in the loop above.
                        if(icon.booty.itemsn == item.itemsn)
                        {
                            fubenBootyItem = item;
                            break;
                        }
                    }

                    if (fubenBootyItem != null)
                    {
                            //显示消失的道具
                            icon.ShowFei(fubenBootyItem);
                    }
                }
            }

            //设置ITEM数量
            contentRect.sizeDelta = new Vector2(iconList.Count * spX, contentRect.sizeDelta.y);
        }

        /// <summary>
        /// Clones sit i steps right of the template; i = 3 shifts them 348 units.
        /// </summary>
        private void NewIcon(int i)
        {
            //生成更多的图标
            Transform tran = GameObject.Instantiate(baseIconT, baseIconT.parent) as Transform;
            Transform txt = GameObject.Instantiate(baseTxtT, baseTxtT.parent) as Transform;
            //调整图标的位置
            Vector3 pos = baseIconT.localPosition;
            pos.x += i * spX;
            tran.localPosition = pos;
            //调整文字的位置
            pos = baseTxtT.localPosition;
            pos.x += i * spX;
            txt.localPosition = pos;
            //构建new icon
            Icon icon = new Icon(tran, 100, 100, txt, faceGroup);
            iconList.Add(new FubenFeiIcon(icon));
        }
    }
}
