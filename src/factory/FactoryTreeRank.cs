/*
 * Shows the server-wide ship-building ranking panel. InitFace fills the fixed labels and caches
 * the personal-row texts, the role text and the icon. The internal Show overload then fills up to
 * three top entries, the player's own row, and the seaking name and portrait. The static Show only
 * returns the panel from InitPanel, and the data overload must run on that instance afterwards
 * because it reads fields that InitFace assigns.
 */
using framwork.cc;
using framework.gui;
using managers;
using managers.data;
using messages.down;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using uihandler;

namespace factory
{
    public class FactoryTreeRank : Panel
    {
        private Image icon;
        private Text m3;
        private Text m1;
        private Text m2;
        private Text roleTxt;


        public FactoryTreeRank()
        {
        }

        public static FactoryTreeRank Show()
        {
            return InitPanel<FactoryTreeRank>("factorytreerank");
        }

        protected override void InitFace()
        {
            SetVisible(true);
            icon = GetChild<Image>("icon");

            GetChild<Text>("t0").text = C.c("排名");
            GetChild<Text>("t1").text = C.c("玩家名");
            GetChild<Text>("t2").text = C.c("完成度");
            GetChild<Text>("tips").text = C.c("全服第一位造出所有舰船的玩家将获得“大航海家”荣誉，永久显示在游戏中");
            GetChild<Text>("title").text = C.c("全 服 最 强 传 奇 舰 队");

            m1 = GetChild<Text>("m1");
            m2 = GetChild<Text>("m2");
            m3 = GetChild<Text>("m3");
            roleTxt = GetChild<Text>("role");

        }

        internal void Show(List<UpgradeTree.RankInfo> ranklist, UpgradeTree.Seaking seaking, int myRank, List<int> historylist)
        {

            // These are row prefixes, and each row has three texts named prefix plus 1, 2 and 3,
            // so r2 uses r21 for rank, r22 for name and r23 for progress.
            var rstr = new string[] { "r1", "r2", "r3" };

            for (int i = 0; i < rstr.Length; i++)
            {
                Text txt1 = GetChild<Text>(rstr[i] + "1");
                Text txt2 = GetChild<Text>(rstr[i] + "2");
                Text txt3 = GetChild<Text>(rstr[i] + "3");

                // Rows past the end of ranklist are hidden, so with two entries only the r3 texts
                // are switched off.
                if (ranklist.Count > i)
                {
                    UpgradeTree.RankInfo info = ranklist[i];

                    txt1.text = (i + 1).ToString();
                    txt2.text = DisStyle.GetRoleName(info.name);
                    txt3.text = info.progress + "%";    
                } else
                {
                    txt1.gameObject.SetActive(false);
                    txt2.gameObject.SetActive(false);
                    txt3.gameObject.SetActive(false);
                }

            }

            // A myRank of -1 means the player has no rank, so the personal row is hidden.
            if (myRank == -1)
            {
                m1.gameObject.SetActive(false);
                m2.gameObject.SetActive(false);
                m3.gameObject.SetActive(false);

            } else
            {
                m1.gameObject.SetActive(true);
                m2.gameObject.SetActive(true);
                m3.gameObject.SetActive(true);

                m1.text = myRank.ToString();
                m2.text = DisStyle.GetMyName();
                // The percentage is historylist entries over ShipData.composeList entries,
                // floored, so 7 of 20 gives 35%.
                m3.text = Mathf.FloorToInt(historylist.Count * 100F / ShipData.composeList.Count) + "%";
            }

            string str;
            // Without a seaking entry, the name falls back to a fixed text and the icon to a fixed
            // placeholder sprite, and Instantiate puts a copy of the loaded sprite on the icon.
            if (seaking != null)
            {
                str = DisStyle.GetRoleName(seaking.name);
                icon.sprite = GameObject.Instantiate(Proxies.res.GetRes(seaking.resid));
            }
            else
            {
                str = C.c("无");
                icon.sprite = GameObject.Instantiate(Proxies.res.GetRes("item_noone.psd"));
            }

            roleTxt.text = string.Format(C.c("大航海家-{0}"), str);

        }
    }
}
