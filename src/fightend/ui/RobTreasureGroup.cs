/*
 * Manages one side's treasure row inside a scroll view and grows it from a single template slot to
 * as many slots as the battle reports. InitTreasure clones, lays out and fills the slots, and
 * UpdateTreasure applies server changes by booty id. Clicks go to the panel's handler as
 * BootyIcons. Return-marker clones exist only on the player's side.
 */
using UnityEngine;
using UnityEngine.UI;
using uihandler;
using fightend.ui;
using System;
using managers;
using System.Collections.Generic;
using messages.down;
using static protobufdata.Param;
using managers.data;

namespace fightend.ui
{
    public class RobTreasureGroup : UIItem
    {
        List<BootyIcon> iconList;
        Action<BootyIcon> clickHandler;

        bool isMy;

        RectTransform contentRect;
        Transform faceGroup;
        Transform iconGroup;
        Transform txtGroup;
        Transform lessGroup;

        Transform baseIcon;
        Transform baseTxt;
        Transform baseLess;
        /// <summary>
        /// Horizontal spacing between treasure slots, and the width each slot adds to the content.
        /// </summary>
        const int spNum = 125;

        public RobTreasureGroup(Transform transformV, Action<BootyIcon> clickHandler, bool isMy)  : base(transformV)
        {
            this.clickHandler = clickHandler;
            this.isMy = isMy;

            Transform treasureTs = Find("view/content");
            contentRect = treasureTs.GetComponent<RectTransform>();
            faceGroup = treasureTs.Find("faceGroup");
            iconGroup = treasureTs.Find("iconGroup");
            txtGroup = treasureTs.Find("txtGroup");
            baseIcon = iconGroup.GetChild(0);
            baseTxt = txtGroup.GetChild(0);
            // On the opponent's side baseLess stays null, so the template slot falls back to its
            // own less child, if it has one.
            if (isMy)
            {
                lessGroup = treasureTs.Find("lessGroup");
                baseLess = lessGroup.GetChild(0);
            }
            iconList = new List<BootyIcon>();
            BootyIcon icon = new BootyIcon(baseIcon, isMy, 100, 100, baseTxt, baseLess, faceGroup);
            icon.OnClick = ClickIcon;
            iconList.Add(icon);
        }

        public void InitTreasure (List<Booty> updateTreasure, int treasureNum)
        {
            // Slots are only ever added, never removed, so later calls reuse them and hide the
            // extras. Slot i sits spNum * i to the right of the template, so with treasureNum 4
            // they sit at +0, +125, +250 and +375 and the content is 500 wide.
            for (int i = iconList.Count; i < treasureNum; i++)
            {
                int sp = spNum * i;
                //计算位置
                Transform newIcon = GameObject.Instantiate(baseIcon, iconGroup);
                newIcon.localPosition = new Vector3(baseIcon.localPosition.x + sp, baseIcon.localPosition.y, 0);

                Transform newTs1 = GameObject.Instantiate(baseTxt, txtGroup);
                newTs1.localPosition = new Vector3(baseTxt.localPosition.x + sp, baseTxt.localPosition.y, 0);
                Transform newTs2 = null;
                if (isMy)
                {
                    newTs2 = GameObject.Instantiate(baseLess, lessGroup);
                    newTs2.localPosition = new Vector3(baseLess.localPosition.x + sp, baseLess.localPosition.y, 0);
                }
                //Icon
                BootyIcon icon = new BootyIcon(newIcon, isMy, 100, 100, newTs1, newTs2, faceGroup);
                icon.OnClick = ClickIcon;

                iconList.Add(icon);
            }
            contentRect.sizeDelta = new Vector2(spNum * treasureNum, contentRect.sizeDelta.y);
            for (int i = 0; i < iconList.Count; i++)
            {
                BootyIcon icon = iconList[i];
                // Every slot first loses its return state, hidden ones included, so a new round
                // starts with nothing returnable.
                icon.SetCanReturn(false);
                if (treasureNum > i)
                {
                    icon.SetActive(true);
                    // Treasures are shown as items by itemsn; slots past the list are left free
                    // with no booty, so updates can fill them.
                    if (updateTreasure.Count > i)
                    {
                        Booty boot = updateTreasure[i];
                        UpdateItem data = new UpdateItem();
                        data.itemsn = boot.itemsn;
                        icon.ShowData(data);
                        icon.ShowIntro(boot.count);
                        icon.booty = boot;
                    }
                    else
                    {
                        icon.ShowNone();
                        icon.booty = null;
                    }
                }
                else
                {
                    icon.SetActive(false);
                }
            }
        }

        public void UpdateTreasure (List<Booty> updateTreasure)
        {
            foreach (Booty boot in updateTreasure)
            {
                BootyIcon icon = GetIcon(boot.id);
                // A count of 0 empties the slot and frees it; any other count shows the treasure
                // and, on the player's side, lets it be handed back.
                if (boot.count == 0)
                {
                    icon.ShowNone();
                    icon.SetCanReturn(false);
                    icon.booty = null;
                }
                else
                {
                    UpdateItem data = new UpdateItem();
                    data.itemsn = boot.itemsn;
                    icon.ShowData(data);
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
        /// Same lookup as the goods row: the slot bound to the id, else the first free one, else
        /// null.
        /// </summary>
        BootyIcon GetIcon (int bootyid)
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

        /// <summary>
        /// Passes the clicked icon on as a BootyIcon; every slot here is built as one.
        /// </summary>
        void ClickIcon(Icon obj)
        {
            clickHandler(obj as BootyIcon);
        }
    }
}
