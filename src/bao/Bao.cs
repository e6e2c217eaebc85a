/*
 * Feedback panel: Show opens it on layer Lv1, and InitFace sets the title, the input placeholder
 * and the submit button. Each click sends the input's current text through Proxies.log.Report with
 * true as the second argument.
 */
using framework;
using framework.gui;
using framework.service;
using framework.utils;
using framwork.cc;
using managers;
using messages;
using messages.down;
using uihandler;
using UnityEngine.UI;

namespace bao
{
    public class Bao : Panel
    {
        InputField input;

        public static void Show()
        {
            InitPanel<Bao>("bao", MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace()
        {
            SetTitle(C.c("反馈问题"));
            new XButton(Find("btn"), C.c("提交"), ClickBtn);
            input = GetChild<InputField>("input");
            GetChild<Text>("input/Placeholder").text = C.c("请输入您遇到的问题");
           
            SetVisible(true);
        }

        void ClickBtn()
        {
            // The panel stays open and the input keeps its text, so each further click sends the
            // same text again.
            Proxies.log.Report(input.text, true);
        }
    }
}
