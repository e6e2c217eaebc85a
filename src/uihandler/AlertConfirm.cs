/*
 * A dialog with a single OK button. Show opens it on layer Lv1 and stores the message, labels and
 * callback, which OnLive then writes into the texts, with defaults when the labels are null.
 * InitFace gives the panel its own sorting canvas so it draws on top. There is no cancel path: the
 * only way out is OK, which closes the dialog and then runs okCall if one was given.
 */
using framework.gui;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace uihandler
{
    /**
     * 单纯的确认
     * **/
    public class AlertConfirm : Panel
    {
        public static void Show(string msg, Action okCall = null, string titleLabel = null, string okLabel = null)
        {
            AlertConfirm alert = InitPanel<AlertConfirm>("AlertConfirm", framework.gui.MonoWapper.LayerDistance.Lv1);
            alert.okCall = okCall;
            alert.msg = msg;
            alert.okLabel = okLabel;
            alert.titleLabel = titleLabel;
        }

        /** 确定回调 */
        protected Action okCall;
        /** 文字 */
        protected string msg;
        /** 确定 */
        protected string okLabel;
        /** 标题 */
        protected string titleLabel;

        private Button okBtn;
        private Text txt;
        private Text titleTxt;
        private Text btnTxt;

        protected override void InitFace()
        {
            btnTxt = GetChild<Text>("btnTxt");
            okBtn = GetChild<Button>("okBtn");
            okBtn.onClick.AddListener(ClickOk);
            txt = GetChild<Text>("txt");
            titleTxt = GetChild<Text>("titleTxt");
            SetVisible(true, false);
            // A canvas with overrideSorting and order 999 draws this dialog above canvases with
            // lower orders. The GraphicRaycaster added with it lets the nested canvas receive
            // clicks.
            Canvas c = gameObject.AddComponent<Canvas>();
            c.overrideSorting = true;
            c.sortingOrder = 999;
            gameObject.AddComponent<UnityEngine.UI.GraphicRaycaster>();
        }

        protected override void OnLive()
        {
            btnTxt.text = okLabel ?? framwork.cc.C.c("确定");
            txt.text = msg;
            titleTxt.text = titleLabel ?? framwork.cc.C.c("提示");
        }

        void ClickOk()
        {
            Close();
            if (okCall != null)
            {
                okCall();
            }
        }

        /// <summary>
        /// Taps outside the dialog do nothing, so OK is the only way to close it.
        /// </summary>
        public override void ClickBlock()
        {
            
        }

    }
}
