/*
 * Shows one ranked opponent in the challenge list, with a challenge button that sends the stored
 * entry back to the panel's callback. Name, power and button sit outside the rank icon's
 * transforms, so SetActive toggles them along with it.
 */
using System;
using framwork.cc;
using managers;
using managers.constant;
using messages.down;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using uihandler;

namespace dare.ui
{
    public class DareRankItem : RankIcon
    {
        private Text nameTxt;
        private TextMeshProUGUI powerTxt;
        private Action<DareEnter.RankInfo> dareAct;
        private DareEnter.RankInfo info;
        private XButton btn;

        public DareRankItem(Transform rankIcon, Transform rankT, Transform nameT, Transform powerT, Transform btnT, Transform btnTxtT, Action<DareEnter.RankInfo> dareAct) : base(rankIcon, rankT)
        {
            nameTxt = nameT.GetComponent<Text>();
            powerTxt = powerT.GetComponent<TextMeshProUGUI>();
            btn = new XButton(btnT, C.c("挑战"), ClickAttack, btnTxtT);
            this.dareAct = dareAct;
        }

        private void ClickAttack()
        {
            dareAct(info);
        }

        public void ShowData(DareEnter.RankInfo info)
        {
            // Stored for ClickAttack, which passes it to dareAct.
            this.info = info;

            ShowRank(info.rank);
            SetActive(true);
            nameTxt.text = "(" + managers.constant.CampType.GetCampName(info.campid) + ") " + DisStyle.GetRoleName(info.rolename, null, true);
            powerTxt.text = string.Format(info.power.ToString(), new object[0]);

            // Runs after SetActive(true) so it can hide the button again. The button is hidden
            // only when both server and name match the player, which is the player's own row.
            btn.SetActive(info.server!=Proxies.player.vo.server || info.rolename !=Proxies.player.vo.name);
        }

        public override void SetActive(bool bl)
        {
            base.SetActive(bl);
            btn.SetActive(bl);
            nameTxt.gameObject.SetActive(bl);
            powerTxt.gameObject.SetActive(bl);
        }
       
    }
}
