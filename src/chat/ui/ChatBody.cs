/*
 * Full chat panel with three tabs (all, chat, system), an input field, a send button and a channel
 * picker. Chat assigns the three lists from the model, and Refresh shows the selected tab's list
 * as one text block. Sending routes by first character: @ goes to GM orders, / goes to chat
 * orders, and anything else goes to OnSubmitMsg with the chosen channel. After content or tab
 * changes, scrolling to the bottom is deferred through Delay.
 */
using UnityEngine;
using UnityEngine.UI;
using framework.utils;
using System;
using uihandler;
using framework.gui;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using framwork.cc;
using chat.model;
using System.Text;
using framework;

namespace chat.ui {
public class ChatBody : MonoBehaviour {
    public Action OnClose;
    public Action<string, Channel> OnSubmitMsg;
    TabGroup tab;
    InputField input;
    Text txt;

    Channel sendChannel;
    XButton channelBtn;
    GmOrderModel gmPm = new GmOrderModel();
    ChatBodyComboUI combo;

    /// <summary>
    /// Index of the shown tab: 0 is all, 1 is chat, and any other value is system.
    /// </summary>
    int receiveTab;
    public List<ChatItemVo> receiveSysMsg;
    public List<ChatItemVo> receiveChatMsg;
    public List<ChatItemVo> receiveAllMsg;
    ScrollRect scroll;
    float scrollHeight;

    Delay later;
    public RectTransform rect;
    void Awake() {
        rect = gameObject.GetComponent<RectTransform>();
        later = new Delay(gameObject.AddComponent<MonoEventObject>());
        scroll = transform.Find("scroll").GetComponent<ScrollRect>();
        scrollHeight = scroll.gameObject.GetComponent<RectTransform>().sizeDelta.y;
        new XButton(transform.Find("btn"), C.c("发送"), ClickSend, transform.Find("btnTxt"));

        tab = new TabGroup(transform.Find("tab"), SelectTab, transform.Find("tabTxt"));
        string[] channelLabels = new string[3] { C.c("全部"), C.c("聊天"), C.c("系统") };
        tab.SetData(channelLabels);

        // receiveTab already defaults to 0, so a SelectTab(0) here does nothing. No Refresh runs
        // before Chat assigns the lists, which are still null during Awake.
        tab.Select(0);

        transform.Find("closeBtn").GetComponent<Button>().onClick.AddListener(ClickClose);
        input = transform.Find("input").GetComponent<InputField>();
        txt = transform.Find("scroll/view/content/txt").GetComponent<Text>();
        input.onEndEdit.AddListener(EndEdit);
        channelBtn = new XButton(transform.Find("channelBtn"), null, ClickCombo, transform.Find("channelTxt"));
        combo = new ChatBodyComboUI(transform.Find("combo"), ChooseCombo);
        combo.Close();
        // The default send channel is LABA.
        ChooseCombo(ChatChannel.LABA);

        later.SetTimeOut(ToBottom, 0.1f);
    }
    void ClickCombo() {
        combo.Show();
    }

    void EndEdit(string str) {
        print(str);
    }
    public void Show() {
        gameObject.SetActive(true);
        Refresh();
        later.SetTimeOut(ToBottom, 0.1f);
    }

    void SelectTab(int idx) {
        // Selecting the tab that is already shown does nothing.
        if (receiveTab != idx) {
            receiveTab = idx;
            Refresh();
            later.SetTimeOut(ToBottom, 0.1f);
        }
    }

    void ToBottom() {
        // 0 is the bottom of a vertical ScrollRect.
        scroll.verticalNormalizedPosition = 0;
    }

    void ChooseCombo(Channel chn) {
        channelBtn.SetLabel(Style.SetColor(chn.label, chn.color));
        sendChannel = chn;
    }

    void ClickClose() {
        OnClose();
    }

    void ClickSend() {
        string str = input.text;
        if (str.Length == 0) {
            return;
        }
        // @ lines go to GmOrderModel without the level or throttle checks and leave the input
        // unchanged. / lines are only acted on when GUILD is the send channel.
        if (str[0] == '@') {
            gmPm.Gm(str.Substring(1));
        } else if (str[0] == '/') {
            if (sendChannel == ChatChannel.GUILD) {//帮派命令
                ChatOrderModel.Ord(str.Substring(1));
            }
        } else {
            // The input is cleared before the handler runs, whatever the handler then decides.
            input.text = string.Empty;
            OnSubmitMsg(str, sendChannel);
        }
    }

    public void Refresh() {
        List<ChatItemVo> ary;
        if (receiveTab == 0) {
            ary = receiveAllMsg;
        } else if (receiveTab == 1) {
            ary = receiveChatMsg;
        } else {
            ary = receiveSysMsg;
        }
        // Builds one line per message, each ending in CRLF. The capacity passed to StringBuilder
        // is only a starting size.
        StringBuilder sb = new StringBuilder(ary.Count);
        for (int i = 0; i < ary.Count; i++) {
            ChatItemVo itemVo = ary[i];
            sb.Append(itemVo.msg + "\r\n");
        }
        txt.text = sb.ToString();
    }
}
}
