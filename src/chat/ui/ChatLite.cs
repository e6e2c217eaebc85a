/*
 * Compact chat preview showing the last lines of the combined log. A click opens the full chat
 * through the OnClick action that Chat sets.
 */
using UnityEngine;
using UnityEngine.UI;
using framework.utils;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;
using framework.gui;
using chat.model;

namespace chat.ui {
public class ChatLite : MonoBehaviour, IPointerClickHandler {
    /// <summary>
    /// Number of most recent messages shown.
    /// </summary>
    const int maxLine = 5;
    public Action OnClick;
    Text txt;
    public RectTransform rect;
    public List<ChatItemVo> receiveMsg;
    public ChatLite() {
    }

    void Awake() {
        txt = transform.Find("txt").GetComponent<Text>();
        rect = gameObject.GetComponent<RectTransform>();
    }
    public void OnPointerClick(PointerEventData eventData) {
        OnClick();
    }

    public void Refresh() {
        List<ChatItemVo> ary;
        // For example, with 8 messages GetRange(3, 5) keeps entries 3 to 7. With 5 or fewer, all
        // are shown.
        if (receiveMsg.Count > maxLine) {
            ary = receiveMsg.GetRange(receiveMsg.Count - maxLine, maxLine);
        } else {
            ary = receiveMsg;
        }
        string str = string.Empty;
        for (int i = 0; i < ary.Count; i++) {
            string one = ary[i].msg;
            // Each line is preceded by CRLF, so the text begins with an empty line.
            str += "\r\n" + one;
        }
        txt.text = str;
    }
}
}
