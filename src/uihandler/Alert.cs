/*
 * A blocking dialog with OK and cancel buttons. The static Show gets the panel through InitPanel
 * at the requested layer and only stores the message, labels and callbacks in fields; OnLive later
 * writes them into the texts, using default labels when the label or title is null. Each button
 * closes the panel first and then runs its callback if one was given. Clicks on the blocking area
 * are ignored. ShowNotice logs the message and passes it on to AlertNotice.
 */
using framework;
using framework.gui;
using static framework.gui.MonoWapper;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace uihandler
{
    /**
     * 弹板[阻挡]
     * **/
    public class Alert : Panel
    {


        /// <summary>
        /// Subclasses such as AlertGlobla fill these same protected fields from their own Show.
        /// </summary>
        public static void Show(string msg, Action okCall = null, Action cancelCall = null, string titleLabel = null, string okLabel = null, LayerDistance distance = LayerDistance.Lv10)
        {
            Debug.Log("提示:"+msg);
            Alert alert = InitPanel<Alert>("Alert", distance);
            alert.okCall = okCall;
            alert.cancelCall = cancelCall;
            alert.msg = msg;
            alert.okLabel = okLabel;
            alert.titleLabel = titleLabel;
        }

        /**
         * 文字提示
         * **/
        public static void ShowNotice(string msg)
        {
            Debug.Log("警告:"+msg);
            AlertNotice.Show(msg);
        }

        /** 确定回调 */
        protected Action okCall;
        /** 取消回调 */
        protected Action cancelCall;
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

        /// <summary>
        /// Caches the child components, sets the cancel label and attaches both button listeners.
        /// </summary>
        protected override void InitFace()
        {
            btnTxt = GetChild<Text>("btnTxt");
            okBtn = GetChild<Button>("okBtn");
            Text cancelTxt = GetChild<Text>("cancelTxt");
            cancelTxt.text = framwork.cc.C.c("取消");
            okBtn.onClick.AddListener(ClickOk);
            GetChild<Button>("cancelBtn").onClick.AddListener(ClickClose);
            txt = GetChild<Text>("txt");
            titleTxt = GetChild<Text>("titleTxt");
            SetVisible(true, false);
        }

        protected override void OnLive()
        {
            btnTxt.text = okLabel ?? framwork.cc.C.c("确定");
            txt.text = msg;
            titleTxt.text = titleLabel ?? framwork.cc.C.c("提示");
        }

        void ClickOk()
        {
            // Close runs before the callback, so the callback runs with this dialog already
            // closed.
            Close();
            if (okCall != null)
            {
                okCall();
            }
        }

        protected override void ClickClose()
        {
            Close();
            if (cancelCall != null)
            {
                cancelCall();
            }
        }

        /// <summary>
        /// The empty body means a tap outside the dialog neither closes it nor fires a callback.
        /// </summary>
        public override void ClickBlock()
        {
            
        }

    }
}
