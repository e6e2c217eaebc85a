/*
 * Manages a fixed row of goods slots for one side, one per child of the icon transform, matched by
 * index to text children and, on the player's side, to return-marker children. InitGoods lays out
 * the starting goods, UpdateGoods applies server changes by booty id, and clicks go to the panel's
 * handler as BootyIcons.
 */
using UnityEngine;
using UnityEngine.UI;
using uihandler;
using fightend.ui;
using System.Collections.Generic;
using System;
using messages.down;
using static protobufdata.Param;
using managers.data;

namespace fightend.ui
{
    public class RobGoodsGroup : UIItem
    {
        List<BootyIcon> iconList;
        Action<BootyIcon> clickHandler;

        bool isMy;

        public RobGoodsGroup(Transform iconG, Transform txtG, Transform lessG, Transform faceGroup, Action<BootyIcon> clickGoods, 
            bool isMy) : base(iconG)
        {
            this.isMy = isMy;
            clickHandler = clickGoods;

            iconList = new List<BootyIcon>(iconG.childCount);
            for (int i = 0; i < iconG.childCount; i++)
            {
                // The text and marker groups must have at least as many children as the icon
                // group.
                Transform lessT = lessG != null ? lessG.GetChild(i) : null;
                BootyIcon icon = new BootyIcon(iconG.GetChild(i), isMy, 100, 100, txtG.GetChild(i), lessT, faceGroup);
                icon.OnClick = ClickIcon;
                iconList.Add(icon);
            }
        }

        void ClickIcon (Icon obj)
        {
            clickHandler(obj as BootyIcon);
        }

        public void InitGoods (List<Booty> goodses, int masterCount)
        {
            for (int i = 0; i < iconList.Count; i++)
            {
                BootyIcon icon = iconList[i];
                icon.booty = null;
                // Slots past masterCount are hidden; within it, a slot with no goods or with
                // goodsid 0 shows empty.
                if (masterCount > i)
                {
                    icon.SetActive(true);
                    icon.SetCanReturn(false);
                    if (goodses.Count > i)
                    {
                        Booty boot =goodses[i];
                        if (boot.goodsid == 0)
                        {
                            icon.ShowNone();
                        }
                        else
                        {
                            Goods goods = GoodsData.GetGoodsById(boot.goodsid);
                            icon.ShowData(goods);
                            icon.ShowIntro(boot.count);
                        }
                        // A booty with goodsid 0 is still bound, so its slot keeps that booty id
                        // and GetIcon doesn't treat it as free.
                        icon.booty = boot;
                    }
                    else
                    {
                        icon.ShowNone();
                    }
                }
                else
                {
                    icon.SetActive(false);
                }
            }
        }

        public void UpdateGoods(List<Booty> goodses)
        {
            foreach (Booty boot in goodses)
            {
                BootyIcon icon = GetIcon (boot.id);
                // A count of 0 empties the slot and frees it; any other count shows the goods and,
                // on the player's side, lets them be handed back.
                if (boot.count == 0)
                {
                    icon.ShowNone();
                    icon.SetCanReturn(false);
                    icon.booty = null;
                }
                else
                {
                    Goods goods = GoodsData.GetGoodsById(boot.goodsid);
                    icon.ShowData(goods);
                    icon.ShowIntro(boot.count);
                    icon.booty = boot;
                    if (isMy)
                    {
                        icon.SetCanReturn(true);
                    }
                }
                
            }
        }

        /// <summary>
        /// Finds the slot already bound to the booty id, else the first free slot, else null. For
        /// example, with slots bound to ids 7 and 8 and a third free, id 8 returns the second slot
        /// and id 9 the third.
        /// </summary>
        BootyIcon GetIcon(int bootyid)
        {
            for (int i = 0; i < iconList.Count; i++)
            {
                BootyIcon icon = iconList[i];
                if (icon.booty != null && icon.booty.id == bootyid)
                {
                    return icon;
                }
            }
            for (int i = 0; i < iconList.Count; i++)
            {
                BootyIcon icon = iconList[i];
                if (icon.booty == null)
                {
                    return icon;
                }
            }
            return null;
        }
    }
}
