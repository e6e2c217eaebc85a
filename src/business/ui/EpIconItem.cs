/*
 * Displays one goods slot in a city's buy list: a goods icon, a profit amount, a quality-coloured
 * name and an "up" marker. The constructor builds the sub-widgets from transforms that the caller
 * takes from separate groups, so SetActive has to switch each one on or off itself. Show fills the
 * slot from a BuyInfo and shows a locked look when the entry is not open.
 */
using framwork.cc;
using managers;
using managers.data;
using messages.down;
using static protobufdata.Param;
using UnityEngine;
using uihandler;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;

namespace business.ui {
    public class EpIconItem : UIItem {
        private Icon icon;
        private MoneyLabel moneys;
        private readonly Image iconBg;
        private Text nameTxt;
        private Transform upIcon;

        public EpIconItem(Transform transformV, Transform upT, Transform mT, Transform moneyTxt, Transform nameT,
            Transform faceGroup) : base(transformV) {
            upIcon = upT;
            icon = new Icon(transformV, 150, 150, null, faceGroup);
            iconBg = transformV.GetComponent<Image>();
            moneys = new MoneyLabel(mT, moneyTxt);
            nameTxt = nameT.GetComponent<Text>();
        }

        public void Show(BuyInfo buyInfo, bool isAct) {
            SetActive(true);
            bool isOpen = buyInfo.isOpen;
            Goods goods = GoodsData.GetGoodsById(buyInfo.goodsid);
            // Only the first datalist entry supplies the profit, so datalist must hold at least
            // one element.
            int profit = buyInfo.datalist[0].profit;
            moneys.ShowMoney(profit);
            // This runs after SetActive(true) has turned the marker on, so the marker ends up
            // visible only when isAct is true.
            upIcon.gameObject.SetActive(isAct);
            if (isOpen) {
                icon.ShowData(goods);
                nameTxt.text = DisStyle.GetQualityName(goods.name, goods.quality);
            } else {
                // A locked slot still reads goods.quality, so the goods id has to resolve in
                // GoodsData even when the entry is closed.
                icon.ShowNone();
                iconBg.sprite = Proxies.res.LoadSprite("UI/图标品质框", "图标品质框_8");
                nameTxt.text = DisStyle.GetQualityName(C.c("未解锁"), goods.quality);
            }
        }

        public void Close() {
            SetActive(false);
        }

        public override void SetActive(bool bl) {
            base.SetActive(bl);
            moneys.SetActive(bl);
            nameTxt.gameObject.SetActive(bl);
            icon.SetActive(bl);
            upIcon.gameObject.SetActive(bl);
        }
    }
}
