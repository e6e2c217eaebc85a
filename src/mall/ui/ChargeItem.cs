/*
 * One card in the charge strip, bound either to a plain product through Show or to a card product
 * through ShowCard. Each of the two stores its own data and nulls the other field, so ClickHandler
 * opens PayChooseCn with whichever one is set. The item spans several sibling transforms that are
 * passed in separately, and SetActive toggles them all together.
 */
using framwork.cc;
using static protobufdata.Param;
using uihandler;
using messages.down;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using framework.utils;
using managers;

namespace mall.ui {
    public class ChargeItem : UIItem {

        private Transform bgT;
        private Image icon;
        private XButton btn;
        private Transform caidaiT;
        private Text tongbaoTxt;
        private Text tipsTxt;
        private Text priceTxt;
        private Text introTxt;
        private Text t0;
        private PurchaseUI.ProductInfo data;
        private PurchaseCardUI.ProductInfo cardData;
        /// <summary>
        /// Resource id of the sprite currently on icon, kept so the sprite is fetched again only
        /// when the id changes.
        /// </summary>
        private string currRes;

        public ChargeItem(Transform transformV, Transform bgBase, Transform iconBase, Transform btnBase,
            Transform caidaiBase)
            : base(transformV) {

            this.bgT = bgBase;
            this.icon = iconBase.GetComponent<Image>();
            this.btn = new XButton(btnBase, C.c("购买"), ClickHandler, Find("btnTxt"));
            this.caidaiT = caidaiBase;

            this.tongbaoTxt = GetChild<Text>("tongbaoTxt");
            this.tipsTxt = GetChild<Text>("tipsTxt");
            this.priceTxt = GetChild<Text>("priceTxt");
            this.introTxt = GetChild<Text>("introTxt");
            //超值XX金币！
            this.t0 = GetChild<Text>("t0");
            t0.text = C.c("超值");

            GetChild<Text>("t1").text = C.c("售价：");
        }

        private void ClickHandler() {
            if (data != null) {
                payui.PayChooseCn.Show(data.id, data.currency, data.fee, data.tongbao, data.limitNum);
            } else {
                // Card products pass 0 as the limit, which PayChooseCn treats as no limit.
                payui.PayChooseCn.Show(cardData.id, cardData.currency, cardData.fee, cardData.tongbao, 0);
            }
        }

        public void Show(PurchaseUI.ProductInfo data) {
            // SetActive(true) also shows caidaiT, so it must run before the lines below set
            // caidaiT from data.super.
            SetActive(true);
            this.data = data;
            cardData = null;

            this.tongbaoTxt.text = string.Format(C.c("{0}金币"), data.tongbao);
            this.introTxt.text = data.intro;
            if (currRes != data.resid) {
                currRes = data.resid;
                icon.sprite = Proxies.res.GetRes(data.resid);
            }

            priceTxt.text = string.Format(data.currency, (data.fee / 100f).ToString("0.##"));
            caidaiT.gameObject.SetActive(data.super);
            t0.gameObject.SetActive(data.super);

            string tips;
            if (data.limitType == 0) {
                tips = string.Empty;
            } else {
                // Shows the purchases left: limitNum 5 with usedNum 2 gives 3.
                tips = string.Format(C.c("限购{0}次"), (data.limitNum - data.usedNum));
            }

            // Integer division treats lefttime as seconds. 90000 gives 1 day, while 3,000,000
            // gives 34 days, which leaves out the countdown.
            int day = data.lefttime / 60 / 60 / 24;
            if (data.lefttime > 0 && day <= 30) {
                tips += "\n\r";
                tips += string.Format(C.c("(剩余{0})"), TimeFormatter.DayOrHM(data.lefttime));
            }
            tipsTxt.text = tips;
        }

        public void ShowCard(PurchaseCardUI.ProductInfo cardData) {
            SetActive(true);
            this.cardData = cardData;
            data = null;
            this.tongbaoTxt.text = cardData.name + "\n\r" + string.Format(C.c("立即获得{0}金币"), cardData.tongbao);
            // A day value of 0 selects the permanent daily bonus text; any other value names the
            // number of days.
            if (cardData.day == 0) {
                this.introTxt.text = string.Format(C.c("(永久每天赠送{0}金币)"), cardData.feiqian);
            } else {
                this.introTxt.text = string.Format(C.c("({0}天内每天登录赠送{1}金币)"), cardData.day, cardData.feiqian);
            }
            if (currRes != cardData.resid) {
                currRes = cardData.resid;
                icon.sprite = Proxies.res.GetRes(cardData.resid);
            }

            string tips;
            if (cardData.leftday > 0) {
                tips = string.Format(C.c("剩余{0}天"), cardData.leftday);
            } else {
                tips = string.Empty;
            }
            tipsTxt.text = tips;

            this.priceTxt.text = string.Format(cardData.currency, (cardData.fee / 100f).ToString("0.##"));
            // Cards never show caidaiT or the t0 label.
            caidaiT.gameObject.SetActive(false);
            t0.gameObject.SetActive(false);
        }

        public void Close() {
            SetActive(false);
        }

        /// <summary>
        /// Each part lives under its own group, so hiding the base transform alone would leave the
        /// background, button, icon and caidaiT visible.
        /// </summary>
        public override void SetActive(bool bl) {
            base.SetActive(bl);
            bgT.gameObject.SetActive(bl);
            btn.SetActive(bl);
            icon.gameObject.SetActive(bl);
            caidaiT.gameObject.SetActive(bl);
        }
    }
}
