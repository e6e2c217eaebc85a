/*
 * Builds the day-by-day login award list for a limited activity. ActAwardUI keeps one template row
 * and clones its icon, text and button parts for each extra award day. It then shows or hides rows
 * to match the reply. Each ActAwardItem shows one day's rewards and a claim button that sends
 * TimedLoginAward through the shared model. Rows are never removed, so the row list only grows.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using uihandler.vo;
using uihandler;
using managers;
using act.model;
using framework.utils;
using framwork.cc;
using messages.down;
using utils;
using messages;

namespace act.ui
{
    class ActAwardItem : uihandler.UIItem
    {
        public List<uihandler.Icon> iconList;
        XButton btn;

        /// <summary>
        /// The base is the text transform, so Find and GetChild search below it. The iconTxt
        /// children are paired with the icon transforms by index, so there must be at least as many
        /// of them.
        /// </summary>
        public ActAwardItem(int idx, Transform iconListT, Transform txtT, Transform btnT, Transform faceGroup, act.model.ActModel pm):base(txtT)
        {
            this.idx = idx;
            this.pm = pm;
            iconList = new List<uihandler.Icon>(iconListT.childCount);
            Transform itxt = Find("iconTxt");
            for (int i = 0; i < iconListT.childCount; i++)
            {
                uihandler.Icon icon;
                icon = new uihandler.Icon(iconListT.GetChild(i), 100, 100, itxt.GetChild(i), faceGroup);
                iconList.Add(icon);
            }
            // idx is zero-based, so row 0 is titled as day 1.
            GetChild<Text>("titleTxt").text = string.Format(C.c("第{0}天"), idx + 1);

            btn = new XButton(btnT, C.c("领取"), ClickGet, Find("btnTxt"));
            awardTxt = GetChild<Text>("awardTxt");
            awardTxt.text = C.c("(已领取)");
        }
        ActModel pm;
        TimedLoginWatch.AwardInfo info;
        public int idx;
        Text awardTxt;
        public void Show(TimedLoginWatch.AwardInfo info)
        {
            this.info = info;
            DisStyle.ShowAwardIcons(new AwardIconVo() { iconList = iconList, honor = info.honor, feiqian = info.feiqian, money = info.money,
            shelly = info.shell, items = ProtobufUtils.GetItems(info.item), fbnum = info.fbNum, snum = info.sellNum});
            // SetActive(true) also shows the button, so the status checks must come after it:
            // status 1 shows the claim button, status 2 shows the claimed label, and any other
            // status shows neither.
            SetActive(true);
            btn.SetActive(info.status == 1);
            awardTxt.gameObject.SetActive(info.status == 2);
        }

        void ClickGet()
        {
            pm.TimedLoginAward(GetDone);
        }

        void GetDone()
        {
            // Marks the day as claimed locally, and only after the server reply has passed CheckOk
            // in ActModel.
            info.status = 2;
            btn.SetActive(info.status == 1);
            awardTxt.gameObject.SetActive(info.status == 2);
        }

        /// <summary>
        /// The button sits outside the item's own transform, so it is toggled along with the item.
        /// </summary>
        public override void SetActive(bool bl)
        {
            base.SetActive(bl);
            btn.SetActive(bl);
        }
    }

    public class ActAwardUI : uihandler.UIItem
    {
        List<ActAwardItem> itemList;
        private Transform baseIconG;
        private Transform baseTxtG;
        private Transform baseBtnG;
        private Transform faceGroup;
        private act.model.ActModel pm;

        public ActAwardUI(Transform transformV, act.model.ActModel pm) : base(transformV)
        {
            this.pm = pm;
            faceGroup = Find("faceGroup");
            Transform iconG = Find("iconGroup");
            Transform btnG = Find("btnGroup");
            Transform txtG = Find("txtG");
            itemList = new List<ActAwardItem>();
            // The first child of each group is the template for row 0.
            baseIconG = iconG.GetChild(0);
            baseTxtG = txtG.GetChild(0);
            baseBtnG = btnG.GetChild(0);

            ActAwardItem item = new ActAwardItem(0, baseIconG, baseTxtG, baseBtnG, faceGroup, pm);
            itemList.Add(item);
        }

        const int spY = -138;
        public int offsetH;
        public void ShowAct(TimedActUI.TimedActInfo currLimitAct, TimedLoginWatch data)
        {
            // Adds rows only for days beyond the current row count; each clone is moved down by i
            // * spY, e.g. row 3 sits 414 below the template.
            for (int i = itemList.Count; i < data.awardlist.Count; i++)
            {
                Transform btn = GameObject.Instantiate(baseBtnG, baseBtnG.parent);
                Vector3 vec = UnityUtils.Clone(baseBtnG.localPosition);
                vec.y += i * spY;
                btn.localPosition = vec;

                Transform txt = GameObject.Instantiate(baseTxtG, baseTxtG.parent);
                vec = UnityUtils.Clone(baseTxtG.localPosition);
                vec.y += i * spY;
                txt.localPosition = vec;

                Transform icon = GameObject.Instantiate(baseIconG, baseIconG.parent);
                vec = UnityUtils.Clone(baseIconG.localPosition);
                vec.y += i * spY;
                icon.localPosition = vec;

                ActAwardItem item = new ActAwardItem(i, icon, txt, btn, faceGroup, pm);
                itemList.Add(item);
            }
            for (int i = 0; i < itemList.Count; i++)
            {
                ActAwardItem item = itemList[i];
                if (data.awardlist.Count > i)
                {
                    TimedLoginWatch.AwardInfo info = data.awardlist[i];
                    item.Show(info);
                }
                else
                {
                    item.SetActive(false);
                }
            }
            // Extra body height is 138 * (count - 2) - 70, so 7 days give 620 and 2 days give -70.
            offsetH = -(data.awardlist.Count-2) * spY - 70;
            SetActive(true);
        }
    }
}
