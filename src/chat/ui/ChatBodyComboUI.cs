/*
 * Popup for choosing the send channel, with one ComboBtn per child of btns. The buttons are
 * labeled LABA, GUILD and CAMP in that order, and each reports its index back. Show opens the
 * popup and adds a full-screen clear blocker just below it, so a click elsewhere closes it. Close
 * destroys the blocker and hides the popup. ComboBtn is an XButton that passes its index to an
 * Action<int> instead of a plain click.
 */
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using System;
using chat.model;
using framework.gui;
using framework.utils;
using framwork.cc;
using framework;

namespace chat.ui {
public class ChatBodyComboUI : UIItem {

    private Action<Channel> chooseAction;
    private GameObject blocker;
    Channel[] sendChannels;

    public ChatBodyComboUI(Transform v, Action<Channel> choose) : base(v) {
        chooseAction = choose;
        Transform btns = Find("btns");
        Transform txts = Find("txts");
        sendChannels = new Channel[] { ChatChannel.LABA,
            ChatChannel.GUILD,
            ChatChannel.CAMP, };
        // btns may have at most three children, one per entry of sendChannels, and txts needs at
        // least as many children as btns.
        int n = btns.childCount;
        for (int i = 0; i < n; i++) {
            Channel chn = sendChannels[i];
            new ComboBtn(btns.GetChild(i), Style.SetColor(chn.label, chn.color), ClickBtn, txts.GetChild(i), i);
        }
    }

    void ClickBtn(int idx) {
        chooseAction(sendChannels[idx]);
        Close();
    }

    void ClickBlocker() {
        Close();
    }

    public void Close() {
        // Each Show creates a new blocker, and Close removes the one from the last Show.
        UnityEngine.Object.Destroy(blocker);
        SetActive(false);
    }

    public void Show() {
        SetActive(true);
        CreateBlocker(Core.uiCanvas.canvas);
    }

    /// <summary>
    /// The blocker stretches over the root canvas and gets its own sorting canvas one order below
    /// this popup's Canvas on the same layer. A clear Image and a Button let it catch clicks under
    /// the popup. This transform must carry a Canvas, or reading its sorting layer throws.
    /// </summary>
    protected virtual GameObject CreateBlocker(Canvas rootCanvas) {
        blocker = new GameObject("Blocker");
        RectTransform rect = blocker.AddComponent<RectTransform>();
        rect.SetParent(rootCanvas.transform, false);
        rect.anchorMin = Vector3.zero;
        rect.anchorMax = Vector3.one;
        rect.sizeDelta = Vector2.zero;
        Canvas canvas = blocker.AddComponent<Canvas>();
        canvas.overrideSorting = true;
        Canvas topCanvas = transform.GetComponent<Canvas>();
        canvas.sortingLayerID = topCanvas.sortingLayerID;
        canvas.sortingOrder = topCanvas.sortingOrder - 1;
        blocker.AddComponent<GraphicRaycaster>();
        Image img = blocker.AddComponent<Image>();
        img.color = Color.clear;
        Button but = blocker.AddComponent<Button>();
        but.onClick.AddListener(ClickBlocker);
        return blocker;
    }
}
class ComboBtn : XButton {
    Action<int> clickHandler;

    int idx;
    /// <summary>
    /// The base button gets a null click action, and clicks arrive through the OnClick override
    /// instead.
    /// </summary>
    public ComboBtn(Transform transformV, string label = null, Action<int> action = null, Transform txtT = null, int idx = 0) : base(transformV, label, null, txtT) {
        clickHandler = action;
        this.idx = idx;
    }

    protected override void OnClick() {
        if (clickHandler != null) {
            clickHandler(idx);
        }
    }
}
}
