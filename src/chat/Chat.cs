/*
 * Root chat widget that owns one ChatModel and two child views: a compact ChatLite and a full
 * ChatBody. Both views read the model's message lists and are refreshed through the model's
 * receiveHandler. Only one view is visible at a time: clicking lite opens the body, and closing
 * the body returns to lite. The bottom offset of both views follows the zone and fight state
 * through scene and fight listeners. Each send passes a level check and a time throttle before the
 * model gets it.
 */
using framework.gui;
using UnityEngine.UI;
using chat.ui;
using chat.model;
using framework.utils;
using framwork.cc;
using managers;
using managers.events;
using UnityEngine;
using uihandler;
using com.jallevia.events;
using UnityEngine.EventSystems;
using managers.data;
using managers.constant;

namespace chat {
public class Chat : MonoWapper {
    /// <summary>
    /// Minimum gap between sends in XTimer units, compared against lastTime in SubmitMsg.
    /// </summary>
    const int limitTime = 1000;

    long lastTime;
    ChatBody body;
    ChatLite lite;
    ChatModel pm;

    string lvStr;

    public Chat() {
        // Because lastTime starts at construction, a send within limitTime of creation is refused
        // as too frequent.
        lastTime = XTimer.GetTimer();
        lvStr = string.Format(C.c("贸易等级达到{0}才能聊天"), VariableData.Chat());
    }
    void Awake() {
        pm = new ChatModel();
        pm.receiveHandler = ReceiveHandler;

        lite = Find("lite").gameObject.AddComponent<ChatLite>();
        body = Find("body").gameObject.AddComponent<ChatBody>();
        // The views get the model's own list instances, so later additions show up on Refresh
        // without rewiring. Lite gets the combined list.
        body.receiveSysMsg = pm.receiveSysMsg;
        body.receiveChatMsg = pm.receiveChatMsg;
        body.receiveAllMsg = pm.receiveAllMsg;
        lite.receiveMsg = pm.receiveAllMsg;

        lite.OnClick = ClickLite;
        body.OnClose = CloseBody;
        body.OnSubmitMsg = SubmitMsg;

        // Starts in lite mode. CloseBody also refreshes lite with whatever the lists already hold.
        CloseBody();

        pm.SystemNotice(string.Format(C.c("欢迎来到大航海家,当前版本{0}"), "1.0.10"));

        // Applies the current zone's layout now, since the listener only fires on later scene
        // changes.
        SceneChanged();
        Proxies.scene.AddListener("sceneChanged", SceneChanged);
        Proxies.fight.AddListener(FightEvent.FIGHT_SHOW, FightShow);
        Proxies.fight.AddListener(FightEvent.FIGHT_CLOSE, FightClose);
    }

	/// <summary>
	/// Picks the bottom offset by zone type: 130 for ZONE_TYPE_FUBTN, 80 for ZONE_TYPE_ROAD and 0
	/// elsewhere. When a fight closes, the same zone-based offset is computed again.
	/// </summary>
	void SceneChanged() {
        if (Proxies.player.vo.zone.type == ZoneType.ZONE_TYPE_FUBTN) {
            Layout(130);
        } else if (Proxies.player.vo.zone.type == ZoneType.ZONE_TYPE_ROAD) {//航道区域
            Layout(80);
        } else {
            Layout(0);
        }
	}

    void FightClose() {
        SceneChanged();
    }

    void FightShow() {
        Layout(0);
    }

    /// <summary>
    /// offsetY raises the body's bottom edge and places lite at that height, except at 0 where lite
    /// goes to 20. For example, offsetY 80 puts lite at y 80, and offsetY 0 puts it at y 20.
    /// </summary>
    void Layout(int offsetY) {
        lite.rect.anchoredPosition = new Vector2(20, (offsetY == 0 ? 20 : offsetY));//给聊天留20
        body.rect.offsetMin = new Vector2(body.rect.offsetMin.x, offsetY);
    }

    /// <summary>
    /// The model calls this after every added message. It does nothing while this object is
    /// inactive, and it only refreshes the views that are shown.
    /// </summary>
    void ReceiveHandler() {
        if (!gameObject.activeSelf) {
            return;
        }
        if (lite.gameObject.activeSelf) {
            lite.Refresh();
        }

        if (body.gameObject.activeSelf) {
            body.Refresh();
        }
    }

    void ClickLite() {
        // Game masters may open the body below the level. The level is checked again on send.
        if (Proxies.player.vo.roleLevel < VariableData.Chat() && !Proxies.player.vo.gamemaster) {
            Alert.ShowNotice(lvStr);
            pm.SystemNotice(lvStr);
            return;
        }
        lite.gameObject.SetActive(false);

        body.Show();
        body.Refresh();
    }

    void CloseBody() {
        lite.gameObject.SetActive(true);
        body.gameObject.SetActive(false);

        lite.Refresh();
    }

    void SubmitMsg(string msg, Channel channel) {
        if (Proxies.player.vo.roleLevel < VariableData.Chat()) {
            Alert.ShowNotice(lvStr);
            pm.SystemNotice(lvStr);
            return;
        }
        long curTime = XTimer.GetTimer();
        // The comparison is strictly greater, so a send exactly limitTime after the last one is
        // still refused. lastTime only moves on a successful send, so refused attempts do not
        // extend the wait.
        if (curTime - lastTime > limitTime) {
            // Text goes through WordsData.ProcessBad before the model formats and sends it.
            msg = WordsData.ProcessBad(msg);
            pm.SubmitMsg(msg, channel);
            lastTime = curTime;
        } else {
            pm.SystemNotice(C.c("请不要频繁发送"));
        }
    }
}
}
