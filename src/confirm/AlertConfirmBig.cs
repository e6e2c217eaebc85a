/*
 * Large modal alert with a title, scrolling text and a confirm button that quits the application.
 * Show creates the panel and stores the title, text and an action, and OnLive copies the texts
 * into their fields. A separate enter button reveals an input after five presses. When that input
 * holds the expected code, the stored action runs and the panel closes.
 */
using framework.gui;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using framework.utils;
using managers;
using DG.Tweening;
using framwork.cc;
using uihandler;

namespace confirm {
public class AlertConfirmBig : Panel {
    public string intro;
    Text txt;
    string titleStr;
    Text titleTxt;
    InputField input;
    int i;
    Action enterAct;
    public AlertConfirmBig() {
    }

    public static void Show(string title, string intro, Action enterAct) {
        // The fields are set after InitPanel returns, and OnLive rather than InitFace copies them
        // into the texts.
        AlertConfirmBig p = InitPanel<AlertConfirmBig>("AlertConfirmBig", LayerDistance.Lv1);
        p.intro = intro;
        p.titleStr = title;
        p.enterAct = enterAct;
    }

    protected override void InitFace() {
        titleTxt = this.GetChild<Text>("t0");
        txt = this.GetChild<Text>("scroll/view/content/txt");
        new XButton(Find("btn"), C.c("确定"), ClickOk, Find("btnTxt"));
        SetVisible(true, false);
        this.GetChild<Button>("btnEnter").onClick.AddListener(ClickEnter);
        input = this.GetChild<InputField>("inputEnter");
    }

    void ClickEnter() {
        // i counts presses and is never reset here. The input appears on exactly the fifth press,
        // and every press, before or after, checks the code.
        i++;
        if (i == 5) {
            input.gameObject.SetActive(true);
        }
        if (input.textComponent.text == "ENTER_CODE_PLACEHOLDER") {
            enterAct();
            Close();
        }
    }
    protected override void OnLive() {
        txt.text = intro;
        titleTxt.text = titleStr;
    }

    void ClickOk() {
        // Close still runs after Quit is requested.
        UnityEngine.Application.Quit();
        Close();
    }

    /// <summary>
    /// Empty override, so clicks on the blocking area do nothing for this alert.
    /// </summary>
    public override void ClickBlock() {
    }
}
}
