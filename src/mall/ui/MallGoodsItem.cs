/*
 * One cell of the goods grid. The txtList transform is the item's own, while the background, icon,
 * money label and discount icon are separate transforms that SetActive toggles together. Show
 * fills the icon, remaining count, price and discount text from a ShopGoods entry, and clicking
 * the background or the icon passes the item to selectFunc.
 */
using framwork.cc;
using uihandler;
using messages;
using messages.down;
using UnityEngine;
using System;
using UnityEngine.UI;
using framework.utils;

namespace mall.ui {
    public class MallGoodsItem : UIItem {
        private Icon icon;
        private MoneyLabel m;
        private Transform officon;
        private Text offTxt;
        private Text nameTxt;
        public messages.down.ShopGoods shopGoods;
        private Action<MallGoodsItem> selectFunc;
        public Transform bg;

        public MallGoodsItem(Transform bgBase, Transform iconBase, Transform faceGroup, Transform moneyBase, Transform offIconBase,
            Transform txtList, Action<MallGoodsItem> selectGoods)
            : base(txtList) {
            this.bg = bgBase;

            icon = new Icon(iconBase, 100, 100, null, faceGroup);
            icon.OnClick = ClickIcon;
            selectFunc = selectGoods;
            m = new MoneyLabel(moneyBase, Find("moneyTxt"));
            officon = offIconBase;
            this.nameTxt = GetChild<Text>("txt");
            this.offTxt = GetChild<Text>("offTxt");

            // Items start hidden until Show binds goods to them.
            SetActive(false);

            var go = bg.gameObject.GetComponent<framework.gui.UIInteractiveObject>();
            // The component is reused when present, so a cloned background that already carries
            // one gets the new handler instead of a second component.
            if (go == null) go = bg.gameObject.AddComponent<framework.gui.UIInteractiveObject>();
            go.onClick = OnClickHandler;
        }

        public void Show(ShopGoods shopGoods) {
            // SetActive(true) shows officon, so it runs first and the discount check below can
            // hide it again.
            SetActive(true);
            this.shopGoods = shopGoods;

            var updateItem = new UpdateItem();
            updateItem.itemsn = shopGoods.itemsn;
            icon.ShowData(updateItem);
            // Shows the purchases still left, max minus num.
            icon.ShowIntro(shopGoods.max - shopGoods.num);

            int price;
            if (shopGoods.proportion < 1f && shopGoods.lefttime > 0) {
                price = Mathf.CeilToInt(shopGoods.price * shopGoods.proportion);
                officon.gameObject.SetActive(true);
                offTxt.gameObject.SetActive(true);
                // The rate is rounded up to a tenth: proportion 0.85 gives 85 / 10 = 8.5, and
                // 0.333 gives ceil(33.3) / 10 = 3.4.
                offTxt.text = string.Format(C.c("{0}折"), Mathf.Ceil(shopGoods.proportion * 100) / 10f);
            } else {
                price = shopGoods.price;
                officon.gameObject.SetActive(false);
                offTxt.gameObject.SetActive(false);
            }

            m.ShowVaule(price, shopGoods.currency);
            nameTxt.text = ProtobufUtils.GetName(updateItem, true);
        }

        protected override void OnClickHandler() {
            selectFunc(this);
        }

        private void ClickIcon(Icon obj) {
            selectFunc(this);
        }

        public void Close() {
            SetActive(false);
        }

        /// <summary>
        /// The constructor calls this method, and sealing it keeps subclasses from overriding it.
        /// </summary>
        public sealed override void SetActive(bool bl) {
            base.SetActive(bl);
            m.SetActive(bl);
            icon.SetActive(bl);
            officon.gameObject.SetActive(bl);
            this.bg.gameObject.SetActive(bl);
        }
    }
}
