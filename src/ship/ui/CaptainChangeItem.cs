/*
 * One cell of the captain change list, built on the text transform, with separate icon and
 * background transforms. ShowData binds a captain to the cell. ShowUninstall turns the cell into
 * the remove-captain choice with the captain cleared, and Close clears and hides it. A tap on the
 * background hands the bound captain, or null, to the change handler.
 */
using System;
using framwork.cc;
using framework.utils;
using messages.down;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace ship.ui {
    /// <summary>
    /// 更换船长的一格，点击背景选择；卸载格传出null
    /// </summary>
    public class CaptainChangeItem : UIItem {
        private Icon icon;
        private Transform bg;
        private Text nameTxt;
        private Text lvTxt;
        private CaptainInfo captain;
        private Action<CaptainInfo> changeHandler;

        public CaptainChangeItem(Transform txtT, Transform iconT, Transform bgT, Transform faceGroup, Action<CaptainInfo> changeAct) : base(txtT) {
            changeHandler = changeAct;
            icon = new Icon(iconT, 100, 100, null, faceGroup);
            bg = bgT;
            nameTxt = GetChild<Text>("nameTxt");
            lvTxt = GetChild<Text>("lvTxt");
            bgT.GetComponent<Button>().onClick.AddListener(ClickBg);
        }

        private void ClickBg() {
            // The value is null for the uninstall cell and after Close, so null stands for
            // removing the captain.
            changeHandler(captain);
        }

        public void ShowData(CaptainInfo captain) {
            this.captain = captain;
            icon.ShowData(captain);
            nameTxt.text = ProtobufUtils.GetName(captain);
            lvTxt.text = string.Format(C.c("等级:{0}"), captain.level);
            SetActive(true);
        }

        public void ShowUninstall() {
            captain = null;
            // Visibility is not changed here; the cell stays as it was.
            icon.ShowNone();
            nameTxt.text = C.c("卸下船长");
            lvTxt.text = string.Empty;
        }

        public void Close() {
            captain = null;
            SetActive(false);
        }

        public override void SetActive(bool bl) {
            // The icon and background are separate from the base text transform, so they are
            // toggled here along with it.
            base.SetActive(bl);
            icon.SetActive(bl);
            bg.gameObject.SetActive(bl);
        }
    }
}
