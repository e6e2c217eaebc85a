/*
 * A variant of Alert opened on layer Lv1, with the same top-sorted canvas that AlertConfirm uses.
 * While it is showing it forces touch input on, and when it closes it restores whatever touch
 * state was in effect before.
 */
using framework;
using framework.utils;
using System;

namespace uihandler
{
    public class AlertGlobla : Alert
    {

        public bool confirm;
        private bool touchInteractive;

        public static void Show(string msg, Action okCall=null, Action cancelCall=null, string titleLabel = null, string okLabel = null)
        {
            AlertGlobla alert = InitPanel<AlertGlobla>("AlertGlobla", framework.gui.MonoWapper.LayerDistance.Lv1);
            alert.okCall = okCall;
            alert.cancelCall = cancelCall;
            alert.msg = msg;
            alert.okLabel = okLabel;
            alert.titleLabel = titleLabel;
        }

        protected override void InitFace()
        {
            base.InitFace();
            UnityEngine.Canvas c=gameObject.AddComponent<UnityEngine.Canvas>();
            c.overrideSorting = true;
            c.sortingOrder = 999;
            gameObject.AddComponent<UnityEngine.UI.GraphicRaycaster>();
        }

        protected override void OnLive()
        {
            base.OnLive();
            // The previous touch state is saved before input is forced on, so OnDead can restore
            // it.
            touchInteractive = TouchUtils.isInteractive;
            TouchUtils.SetInteractive(true);
        }

        protected override void OnDead()
        {
            base.OnDead();
            TouchUtils.SetInteractive(touchInteractive);
        }

	}
}
