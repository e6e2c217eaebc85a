/*
 * Detail and buy panel for one selected shop goods entry. Show stores the goods, sets the
 * daily-limit text and the quantity range of page, and shows the cost for the current quantity.
 * Changing the quantity updates numTxt and the shown price, and ClickBuy hands the goods id and
 * quantity to the buyCall given by the owner.
 */
using DG.Tweening;
using uihandler;
using messages;
using UnityEngine;
using static protobufdata.Param;
using System;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using framwork.cc;
using framework.service;

namespace mall.ui {
    public class MallGoodsInfo : UIItem {

        private MoneyLabel m;
        private PageUI page;
        private Text txt;
        private messages.down.ShopGoods data;
        private Action<int, int> buyCall;
        private Text numTxt;
        private XButton btn;

        public MallGoodsInfo(Transform transformV, Action<int, int> buy) : base(transformV) {
            m = new MoneyLabel(Find("money"), Find("moneyTxt"));
            this.page = new PageUI(Find("page"), null, null, this.PageHandler, null);
            this.page.pageNumChange = PageNumChange;
            txt = GetChild<Text>("limitTxt");
            numTxt = GetChild<Text>("numTxt");
            btn = new XButton(Find("btn"), C.c("购买"), ClickBuy, Find("btnTxt"));
            buyCall = buy;
        }

        public override void SetActive(bool bl) {
            m.SetActive(bl);
            page.SetActive(bl);
            txt.gameObject.SetActive(bl);
            btn.SetActive(bl);
            numTxt.gameObject.SetActive(bl);
        }

        private void PageNumChange() {
            numTxt.text = page.pagenum.ToString();
        }

        private void PageHandler() {
            m.ShowVaule(data.price * page.pagenum, data.currency);
            ShowCost();
        }

        public void Show(messages.down.ShopGoods shopGoods) {
            this.data = shopGoods;
            // Purchases left today: max 5 with num 2 gives 3, so page is set with 1, 3, 1; when
            // none are left it is set with all zeros.
            int max = shopGoods.max - shopGoods.num;
            txt.text = string.Format(C.c("每日限购:{0}"), max);
            if (max > 0) {
                page.UpdatePage(1, max, 1);
            } else {
                page.UpdatePage(0, 0, 0);
            }
            ShowCost();
            SetActive(true);
        }

        private void ShowCost() {
            int price;
            // The discount applies only while lefttime is positive; price 100 at proportion 0.85
            // costs CeilToInt(85) = 85 each.
            if (data.proportion < 1 && data.lefttime > 0) {
                price = Mathf.CeilToInt(data.price * data.proportion);
            } else {
                price = data.price;
            }

            numTxt.text = page.pagenum.ToString();
            m.ShowVaule(price * page.pagenum, data.currency);
        }

        private void ClickBuy() {
            // The limit is checked again at click time, so a spent limit reports game error 40
            // instead of calling buyCall.
            if (data.max <= data.num) {
                //达到上限
                Errors.ShowGameError(40);
                return;
            }
            buyCall(data.id, page.pagenum);
        }
    }
}
