/*
 * Camp fight menu panel with three buttons. btn0 opens the dare view through Proxies.menu, while
 * btn1 and btn2 are grayed and only show a notice. Show creates the panel through InitPanel,
 * InitFace wires the buttons, and OnLive updates the marker.
 */
using uihandler;
using framework.utils;
using framework.gui;
using messages.down;
using UnityEngine.EventSystems;
using managers;
using managers.data;
using UnityEngine.UI;
using framwork.cc;
using managers.constant;

namespace dare {
public class CampfightMenu : Panel {
    public CampfightMenu() {
    }

    public static void Show() {
        InitPanel<CampfightMenu>("campfightMenu", LayerDistance.Lv1);
    }

    protected override void InitFace() {
        SetTitle("势力战菜单");
        this.GetChild<Button>("btn0").onClick.AddListener(ClickBtn0);
        this.GetChild<Button>("btn1").onClick.AddListener(ClickBtn1);
        this.GetChild<Button>("btn2").onClick.AddListener(ClickBtn2);
        SetVisible(true, false);
        // The gray styling is only visual. The buttons stay clickable, and their handlers show the
        // not-open notice.
        Style.SetGray(this.GetChild<Image>("btn1"), true);
        Style.SetGray(this.GetChild<Image>("btn2"), true);
    }

    protected override void OnLive() {
        // point0 is shown only when dareAwardStatus equals 1.
        Find("point0").gameObject.SetActive(Proxies.player.vo.dareAwardStatus == 1);
    }

    void ClickBtn1() {
        Alert.ShowNotice(C.c("该功能暂未开放"));
    }

    void ClickBtn2() {
        Alert.ShowNotice(C.c("该功能暂未开放"));
    }

    void ClickBtn0() {
        Proxies.menu.ShowDare();
    }
}
}
