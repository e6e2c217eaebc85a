/*
 * Chat data model that sends laba and camp messages through conn, receives their results and keeps
 * three bounded logs: system, chat and all. Every message, whether received or a system notice,
 * ends in ProcessRecvMsg. That method appends it to its own log and the combined log, then calls
 * receiveHandler. Outgoing text is prebuilt into a colored line with channel, camp and player
 * name, and received msg is stored as it arrives.
 */
using framework.mvc;
using messages.up;
using System;
using managers;
using framwork.cc;
using messages.down;
using service.events;
using messages;
using com.jallevia.events;
using System.Collections.Generic;
using managers.events;
using managers.data;
using managers.constant;
using framework.service;
using framework.utils;

namespace chat.model {
public class Channel {
    public int channel;
    public string color;
    public string label;
}

public class ChatModel : Model {
    /// <summary>
    /// Capacity of each log, used as the eviction limit through List.Capacity.
    /// </summary>
    const int chatPoolNum = 100;
    /// <summary>
    /// Must be set before the first message arrives, because ProcessRecvMsg invokes it without a
    /// null check.
    /// </summary>
    public Action receiveHandler;
    public readonly List<ChatItemVo> receiveSysMsg = new List<ChatItemVo>(chatPoolNum);
    public readonly List<ChatItemVo> receiveChatMsg = new List<ChatItemVo>(chatPoolNum);
    public readonly List<ChatItemVo> receiveAllMsg = new List<ChatItemVo>(chatPoolNum);
    /// <summary>
    /// Listens for the laba and camp commands and for notice events named 聊天公告, which become system
    /// lines.
    /// </summary>
    public ChatModel() {
        conn.AddEventListener(CMD.ChatMessageCamp, ResultChatMessageCamp);
        conn.AddEventListener(CMD.ChatMessageLaba, ResultChatMessageLaba);
        Proxies.notice.AddEventListener("聊天公告", Notice);
    }

    void Notice(com.jallevia.events.Event e) {
        SystemNotice((e as NoticeEvent).notice);
    }

    public void SystemNotice(string notice) {
        ProcessRecvMsg(ChatChannel.SYSTEM, null, null, notice, 0, false);
    }
    /// <summary>
    /// Only LABA and CAMP are sent. Any other channel, such as GUILD, is dropped without a notice.
    /// </summary>
    public void SubmitMsg(string msg, Channel channel) {
        if (channel == ChatChannel.LABA) {
            ChatMessageLaba(msg);
        } else if (channel == ChatChannel.CAMP) {
            ChatMessageCamp(msg);
        }
    }

    string ProcessSendMsg(string msg, Channel channel) {
        // For example, LABA with player name N gives the label in brackets colored #FFFF00, then
        // the camp name in parentheses, then N, a colon and the message in #FFFF00.
        string str = Style.SetColor("[" + channel.label + "]", channel.color);
        str += "(" + CampType.GetCampName(Proxies.player.vo.campid) + ")";
        str += Proxies.player.vo.name;
        str += ":";
        str +=  Style.SetColor(msg, channel.color);
        return str;
    }
    void ProcessRecvMsg(Channel channel, string name, string server, string msg, int vipLevel, bool gamemaster) {
        ChatItemVo itemVo = new ChatItemVo(channel.channel, msg);
        // System lines go to receiveSysMsg and all others to receiveChatMsg. Every line also goes
        // to receiveAllMsg, sharing the same ChatItemVo instance.
        List<ChatItemVo> ary = channel == ChatChannel.SYSTEM ? receiveSysMsg : receiveChatMsg;
        // When a list has reached its capacity of 100, the oldest entry is removed before adding,
        // so the 101st message evicts the first. RemoveAt(0) shifts the remaining entries each
        // time.
        if (ary.Count == ary.Capacity) {
            ary.RemoveAt(0);
        }
        ary.Add(itemVo);

        if (receiveAllMsg.Count == receiveAllMsg.Capacity) {
            receiveAllMsg.RemoveAt(0);
        }
        receiveAllMsg.Add(itemVo);
        receiveHandler();
    }
    public void ChatMessageLaba(string str) {
        messages.up.ChatMessageLaba vo = new messages.up.ChatMessageLaba();
        vo.msg = ProcessSendMsg(str, ChatChannel.LABA);
        conn.Fetch(CMD.ChatMessageLaba, ResultChatMessageLaba, vo);
    }
    void ResultChatMessageLaba(com.jallevia.events.Event evt) {
        RecvEvent e = evt as RecvEvent;
        // Errors.CheckOk filters out failed results, and only successful ones are logged.
        if (Errors.CheckOk(e, true)) {
            messages.down.ChatMessageLaba vo = e.param as messages.down.ChatMessageLaba;
            ProcessRecvMsg(ChatChannel.LABA, vo.name, vo.server, vo.msg, vo.vipLevel, vo.gamemaster);
        }
    }

    public void ChatMessageCamp(string str) {
        messages.up.ChatMessageCamp vo = new messages.up.ChatMessageCamp();
        vo.msg = ProcessSendMsg(str, ChatChannel.CAMP);
        conn.Fetch(CMD.ChatMessageCamp, ResultChatMessageCamp, vo);
    }
    void ResultChatMessageCamp(com.jallevia.events.Event evt) {
        RecvEvent e = evt as RecvEvent;
        if (Errors.CheckOk(e, true)) {
            messages.down.ChatMessageCamp vo = e.param as messages.down.ChatMessageCamp;
            ProcessRecvMsg(ChatChannel.CAMP, vo.name, vo.server, vo.msg, vo.vipLevel, vo.gamemaster);
        }
    }
}
public class ChatItemVo {
    public string msg;
    public int channel;

    public ChatItemVo(int channel, string msg) {
        this.channel = channel;
        this.msg = msg;
    }
}
}
