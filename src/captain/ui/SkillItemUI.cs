/*
 * Builds one row of a skill list from child transforms: an icon, three text fields and a money
 * label. Show fills them from an UpdateItem and Close hides them. A click on the row itself or on
 * its icon calls the same selection callback with this row. updateItem holds the data from the
 * last Show call, so it stays null until Show has run.
 */
using uihandler;
using messages.down;
using UnityEngine;
using managers.constant;
using UnityEngine.UI;
using framework.utils;
using System;
using managers;
using DG.Tweening;
namespace captain.ui {
public class SkillItemUI : UIItem {
    private Action<SkillItemUI> selectItem;

    private uihandler.Icon icon;

    private MoneyLabel money;
    public UpdateItem updateItem;

    private UnityEngine.UI.Text txt0;
    private UnityEngine.UI.Text txt1;
    private UnityEngine.UI.Text txt2;
    private Transform txtT;
    /// <summary>
    /// txtT must have children named txt0, txt1, txt2 and moneyTxt. If one is missing, Find returns
    /// null and the GetComponent call on it throws.
    /// </summary>
    public SkillItemUI(Transform transformV, Transform iconT, Transform txtT, Transform moneyT, Transform faceGroup, Action<SkillItemUI> action) : base(transformV) {
        selectItem = action;
        icon = new uihandler.Icon(iconT, 100, 100, null, faceGroup);
        money = new MoneyLabel(moneyT, txtT.Find("moneyTxt"));
        icon.OnClick = ClickIcon;

        txt0 = txtT.Find("txt0").GetComponent<Text>();
        txt1 = txtT.Find("txt1").GetComponent<Text>();
        txt2 = txtT.Find("txt2").GetComponent<Text>();
        this.txtT = txtT;
        UseClick();
    }

    public void Show(UpdateItem updateItem) {
        this.updateItem = updateItem;
        SetActive(true);
        icon.SetActive(true);
        txtT.gameObject.SetActive(true);
        icon.ShowData(updateItem);
        int lv = updateItem.data.require_level;
        txt0.text = ProtobufUtils.GetName(updateItem, true);
        // The required level turns green when the player's roleLevel is at least that level, and
        // red otherwise. For example, a requirement of 10 with the player at 9 shows a red 10.
        txt1.text = Style.SetColor(lv.ToString(), Proxies.player.vo.roleLevel >= lv ? "#00FF00" : "#FF0000");
        // Shows the owned count against the required kungfu. For example, count 3 with a
        // requirement of 5 shows a red 3/5, which turns green once the count reaches 5.
        txt2.text = Style.SetColor(updateItem.count + "/" + updateItem.data.require_kungfu, updateItem.count >= updateItem.data.require_kungfu ? "#00FF00" : "#FF0000");
        money.ShowMoney(updateItem.data.fee);
    }

    protected override void OnClickHandler() {
        selectItem(this);
    }

    private void ClickIcon(uihandler.Icon obj) {
        selectItem(this);
    }
    /// <summary>
    /// Close also hides the money label, which Show never activates directly.
    /// </summary>
    public void Close() {
        icon.SetActive(false);
        txtT.gameObject.SetActive(false);
        SetActive(false);
        money.SetActive(false);
    }
}
}
