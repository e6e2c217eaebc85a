/*
 * Runs the post-run loot screen. rawTreasure, the drops, fills a scrolling grid, seven per row, of
 * BootyIcons cloned from a template; treasure fills a fixed set of player slots whose open count
 * is Proxies.player.vo.treasureNum, with slots beyond it locked. Clicks, loot-all and transfer
 * send booty ids to the FubenBootyModel, and its UpdateTreasure callback patches icons by booty
 * id, clearing any whose count reaches zero. Closing with drops left asks for confirmation, and
 * OnDead calls TreasureEnd.
 */
using fightend.ui;
using framework.gui;
using framwork.cc;
using managers;
using managers.data;
using messages.down;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using uihandler;

namespace fuben
{
    public class FubenBooty : Panel
    {
        public FubenBooty()
        {
        }
        private List<Booty> treasure;
        private List<Booty> rawTreasure;
        /// <summary>
        /// Grid cell size in local units, used for both x and y spacing and for the content height.
        /// </summary>
        private int spNum = 115;
        /// <summary>
        /// Drop icons per grid row.
        /// </summary>
        private int rowNum = 7;

        /// <summary>
        /// Both lists are stored on the panel after InitPanel returns; OnLive reads them.
        /// </summary>
        public static void Show(List<Booty> treasure, List<Booty> rawTreasure)
        {
            FubenBooty fw = InitPanel<FubenBooty>("fubenBooty", MonoWapper.LayerDistance.Lv1);
            fw.treasure = treasure;
            fw.rawTreasure = rawTreasure;
        }

        /// <summary>
        /// Calls TreasureEnd on a new model without opening the panel.
        /// </summary>
        public static void ShowLose()
        {
            new fuben.model.FubenBootyModel().TreasureEnd();
        }

        private fuben.model.FubenBootyModel pm = new fuben.model.FubenBootyModel();

        protected override void InitFace()
        {
            pm.UpdateTreasure = UpdateTreasure;
            SetTitle(C.c("副本结算"));
            new XButton(Find("btn0"), C.c("一键拾取"), ClickLootM, Find("btn0Txt"));
            new XButton(Find("btn1"), C.c("传送"), ClickTransfer, Find("btn1Txt"));
            GetChild<Text>("t0").text = C.c("这是本次副本掉落的贵重物品");
            GetChild<Text>("t1").text = C.c("宝物舱");

            Transform myIconG = Find("iconGroup1");
            Transform myTxtG = Find("txtGroup1");
            Transform lessG = Find("lessGroup");
            Transform faceGroup = Find("faceGroup");

            Transform contentIconG = Find("draw/view/content");
            contentRect = contentIconG.GetComponent<RectTransform>();
            baseIcon = contentIconG.Find("iconGroup").GetChild(0);
            baseTxt = contentIconG.Find("txtGroup").GetChild(0);
            this.faceGroup = contentIconG.Find("faceGroup");
            int myIconNum = myIconG.childCount;
            rawIcons = new List<BootyIcon>();
            myIcons = new List<BootyIcon>(myIconNum);
            // The template itself becomes rawIcons[0], so OnLive clones starting at
            // rawIcons.Count.
            var go = new BootyIcon(baseIcon, false, 100, 100, baseTxt, null, this.faceGroup);
            go.OnClick = ClickIcon;
            rawIcons.Add(go);
            for (int i = 0; i < myIconNum; i++)
            {
                // Slot i takes child i of the icon, text and less groups, so those groups need at
                // least myIconNum children; the intro starts out as the slot index.
                var io = new BootyIcon(myIconG.GetChild(i), true, 100, 100, myTxtG.GetChild(i), lessG.GetChild(i), faceGroup);
                io.ShowIntro(i.ToString());
                io.OnClick = ClickIcon;
                myIcons.Add(io);
            }
        }

        protected override void OnLive()
        {
            SetVisible(true);

            int lastIconNum = rawIcons.Count;
            // Clones only the shortfall; for i = 9 the offset is x = 9 % 7 × 115 = 230 and y =
            // −floor(9 / 7) × 115 = −115, which is row two, column three.
            for (int i = lastIconNum; i < rawTreasure.Count; i++)
            {
                Transform icon = UnityEngine.Object.Instantiate(baseIcon, baseIcon.parent);
                Transform txt = UnityEngine.Object.Instantiate(baseTxt, baseTxt.parent);
                Vector3 posV = new Vector3();
                posV.x = i % rowNum * spNum;
                posV.y = -Mathf.FloorToInt(i / (rowNum * 1F)) * spNum;
                icon.localPosition = baseIcon.localPosition + posV;
                txt.localPosition = baseTxt.localPosition + posV;
                var io = new BootyIcon(icon, false, 100, 100, txt, null, faceGroup);
                io.OnClick = ClickIcon;
                rawIcons.Add(io);
            }
            // Height uses rawIcons.Count, which includes hidden leftovers from earlier fills; nine
            // icons give ceil(9 / 7) × 115 = 230.
            contentRect.sizeDelta = new Vector2(contentRect.sizeDelta.x, Mathf.CeilToInt(rawIcons.Count / (rowNum * 1F)) * spNum);
            for (int i = 0; i < rawIcons.Count; i++)
            {
                BootyIcon icon = rawIcons[i];
                // booty is cleared first so unused icons end with a null booty, which GetIcon
                // treats as a free slot.
                icon.booty = null;
                if (rawTreasure.Count > i)
                {
                    var booty = rawTreasure[i];
                    UpdateItem item = new UpdateItem();
                    item.itemsn = booty.itemsn;
                    item.count = booty.count;
                    icon.booty = booty;
                    icon.ShowData(item);
                    icon.ShowIntro(booty.count);
                    icon.SetActive(true);
                }
                else
                {
                    icon.ShowNone();
                    icon.SetActive(false);
                }
            }
            // Each player slot is filled from treasure, locked when at or past the open count, or
            // left empty.
            int treasureNum = Proxies.player.vo.treasureNum;
            for (int i = 0; i < myIcons.Count; i++)
            {
                var icon = myIcons[i];
                icon.booty = null;
                if (treasure.Count > i)
                {
                    var booty = treasure[i];
                    UpdateItem item = new UpdateItem();
                    item.itemsn = booty.itemsn;
                    item.count = booty.count;
                    icon.ShowData(item);
                    icon.ShowIntro(booty.count);
                    icon.SetCanReturn(false);
                    icon.booty = booty;
                    // sCount keeps the count held when the panel opened; UpdateTreasure allows
                    // returning only above it.
                    icon.sCount = booty.count;
                }
                else if (i >= treasureNum)
                {
                    icon.ClearRes();
                    // The lookup is given i + 1 − 3, so slot i = 5 asks for 3; a null result
                    // leaves the intro empty.
                    var vipInfo = VipData.GetVipByTreasureNum(i + 1 - 3);
                    if (vipInfo != null)
                    {
                        icon.ShowIntro(string.Format("VIP{0}", vipInfo.level));
                    }
                    else
                    {
                        icon.ShowIntro(null);
                    }
                    icon.locked = true;
                }
                else
                {
                    icon.ShowNone();
                }
            }
        }

        void UpdateTreasure(List<Booty> rawTreasure, List<Booty> treasure)
        {
            // Drop icons are always patched; player slots only when the model passes a non-null
            // list.
            UpdateTreasure(rawTreasure, rawIcons);
            if (treasure != null)
            {
                UpdateTreasure(treasure, myIcons);
            }
        }

        void UpdateTreasure(List<Booty> updateTreasure, List<BootyIcon> iconList)
        {
            foreach (var utPart in updateTreasure)
            {
                var icon = GetIcon(utPart.id, iconList);
                // A zero count empties the icon and nulls its booty, freeing it for a later
                // GetIcon.
                if (utPart.count == 0)
                {
                    icon.ShowNone();
                    icon.booty = null;
                    icon.SetCanReturn(false);
                }
                else
                {
                    UpdateItem item = new UpdateItem();
                    item.itemsn = utPart.itemsn;
                    item.count = utPart.count;
                    icon.ShowData(item);
                    icon.ShowIntro(utPart.count);
                    icon.booty = utPart;
                    if (icon.isMy)
                    {
                        // Return is allowed only above the opening count; with sCount 2, a new
                        // count of 3 enables it and 2 does not.
                        icon.SetCanReturn(utPart.count > icon.sCount);
                    }
                }
            }
        }

        private BootyIcon GetIcon(int bootyid, List<BootyIcon> iconList)
        {
            // Prefers the icon already holding this booty id and otherwise takes the first icon
            // with no booty.
            BootyIcon iconV = iconList.FirstOrDefault(bootyIcon => { return bootyIcon.booty != null && bootyIcon.booty.id == bootyid; });
            if (iconV == null)
            {
                iconV = iconList.FirstOrDefault(bootyIcon => { return bootyIcon.booty == null; });
            }
            return iconV;
        }

        void ClickIcon(Icon obj)
        {
            ClickBooty(obj as BootyIcon);
        }

        void ClickBooty(BootyIcon icon)
        {
            // Icons with no data, whether empty or locked, ignore clicks.
            if (icon.data == null)
            {
                return;
            }
            if (icon.isMy)
            {
                if (icon.canReturn)
                {
                    pm.TreasureUndo(icon.booty.id);
                }
            }
            else if (!icon.isMy)
            {
                // Counts filled slots holding a different item, so an item already held does not
                // use up space; with treasureNum 5 and five other items held, snum is 0 and the
                // pick is refused.
                int mytCount = 0;
                for (int j = 0; j < myIcons.Count; j++)
                {
                    BootyIcon mt = myIcons[j];
                    if (mt.data != null && icon.booty.itemsn != mt.booty.itemsn)
                    {
                        mytCount++;
                    }
                }
                int snum = Proxies.player.vo.treasureNum - mytCount;
                if (snum <= 0)
                {
                    Alert.ShowNotice(C.c("宝物舱已满,无法拾取更多战利品"));
                    return;
                }
                pm.TreasureChoose(icon.booty.id);
            }
        }

        void ClickLootM()
        {
            ClickLoot(true);
        }
        void ClickLoot(bool useAlert = true)
        {
            List<BootyIcon> rawIcons = this.rawIcons.Where(icon => { return icon.data != null; }).ToList();
            if (rawIcons.Count == 0)
            {
                return;
            }

            // Highest quality first, so loot-all picks better drops before space runs out.
            rawIcons.Sort((BootyIcon x, BootyIcon y) => { return y.GetQuality().CompareTo(x.GetQuality()); });
            List<BootyIcon> myIcons = this.myIcons.Where(icon => { return icon.data != null; }).ToList();
            int myA = myIcons.Count;
            int snum = Proxies.player.vo.treasureNum;
            List<int> fields = new List<int>();
            for (int i = 0; i < rawIcons.Count; i++)
            {
                var rawIcon = rawIcons[i];
                bool has = false;
                for (int j = 0; j < myIcons.Count; j++)
                {
                    BootyIcon myIcon = myIcons[j];
                    // A drop whose item is already held is always chosen, whatever the remaining
                    // space.
                    if (myIcon.booty != null && myIcon.booty.itemsn == rawIcon.booty.itemsn)
                    {
                        fields.Add(rawIcon.booty.id);
                        has = true;
                        break;
                    }
                }
                if (!has)
                {
                    // A new item is chosen only while space remains, but myA grows either way;
                    // with snum 5 and four filled, the first new item is added and the second is
                    // not.
                    if (myA < snum)
                    {
                        fields.Add(rawIcon.booty.id);
                    }
                    myA++;
                }
            }
            // When nothing fits, the notice appears only if useAlert is true, and no request is
            // sent.
            if (fields.Count == 0)
            {
                if (useAlert)
                {
                    Alert.ShowNotice(C.c("宝物舱已满,无法拾取更多战利品"));
                }
                return;
            }
            pm.TreasureChoose(fields);
        }

        void ClickTransfer()
        {
            var iconList = rawIcons.Where(icon => { return icon.data != null; }).ToList();
            if (iconList.Count == 0)
            {
                return;
            }
            int totalNum = 0;
            for (int i = 0; i < iconList.Count; i++)
            {
                var icon = iconList[i];
                UpdateItem item = icon.data as UpdateItem;
                // The price is price_transfer times count summed over the drops; two drops at 10 ×
                // 3 and 5 × 2 give 40.
                totalNum += item.data.price_transfer * item.count;
            }
            MoneyAlert.Show(C.c("将上方所有道具直接传送到仓库"), OkTransfer, null, C.c("传送"), totalNum, 3, C.c("传送"), MonoWapper.LayerDistance.Lv10);
        }

        void OkTransfer()
        {
            List<int> fields = new List<int>();
            List<BootyIcon> iconList = rawIcons.Where(icon => { return icon.data != null; }).ToList();
            // Every non-empty drop is sent, whatever space the player slots have.
            fields.AddRange(iconList.Select(icon => { return icon.booty.id; }));
            pm.TreasureTransfer(fields);
        }

        protected override void OnDead()
        {
            // Every close of the panel ends with TreasureEnd on this panel's model.
            pm.TreasureEnd();
        }

        protected override void ClickClose()
        {
            // With drops left, closing waits for confirmation; OkGiven then calls the base close
            // directly so this check is not run again.
            List<BootyIcon> iconList = rawIcons.Where(icon => { return icon.data != null; }).ToList();
            if (iconList.Count > 0)
            {
                Alert.Show(C.c("还有未拾取的战利品，确定要丢弃它们吗？"), OkGiven, null, null, null, MonoWapper.LayerDistance.Lv10);
                return;
            }
            base.ClickClose();
        }

        void OkGiven()
        {
            base.ClickClose();
        }

        private RectTransform contentRect;
        private Transform baseIcon;
        private Transform baseTxt;
        private Transform faceGroup;
        /// <summary>
        /// Grows only; icons beyond the current drop count stay hidden for reuse.
        /// </summary>
        private List<BootyIcon> rawIcons;
        /// <summary>
        /// Fixed at the number of slot children found in InitFace.
        /// </summary>
        private List<BootyIcon> myIcons;
    }
}
