/*
 * Panel the player must accept before going on. Its close button is hidden, ClickBlock is
 * overridden to do nothing, and the confirm button stays disabled while the toggle is off.
 * Confirming stores the toggle state in Proxies.localData.allowProtocol, which Signin checks
 * before showing this panel, and then closes it.
 */
using component;
using framwork.cc;
using framework.gui;
using managers;
using managers.data;
using managers.plat;
using service.http.msg;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using framework;
using UnityEngine.Events;
using framework.log;

namespace signin
{
    public class Protocol : Panel
    {
        ToggleX toggle;
        XButton btn;

        public static void Show()
        {
            InitPanel<Protocol>("protocol",MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace()
        {
            Find("bg/closeBtn").gameObject.SetActive(false);
            btn = new XButton(Find("btn"),"确定".c(),ClickOk, Find("btnTxt"));
            toggle = GetChild<ToggleX>("toggle");
            toggle.onValueChanged.AddListener(ToggleChanged);
            btn.SetDisabel(true);
            // Entries 0 and 1 fill t0 and t1, and entry 2 labels the toggle, so the list needs at
            // least three items.
            var ls = TextData.GetProtocol("facebook","cht");
            GetChild<Text>("t0").text = ls[0];
            GetChild<Text>("t1").text = ls[1];
            GetChild<Text>("toggle/Label").text = ls[2];
            SetVisible(true,false);
        }

        void ToggleChanged(bool bl)
        {
            btn.SetDisabel(!bl);
        }

        void ClickOk()
        {
            Proxies.localData.allowProtocol = toggle.isOn;
            Close();
        }

        public override void ClickBlock()
        {
        }
    }
}
