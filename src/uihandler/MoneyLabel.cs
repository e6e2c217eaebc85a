/*
 * Shows an amount next to a currency icon. ShowVaule maps a currency code to one of three icon
 * names loaded from icon_path, and ShowCost formats the amount with DisStyle.GetSimpleNum,
 * colouring negative amounts red. The icon sits on this item's own Image and the number on a
 * separate Text, which SetActive toggles along with the item.
 */
using UnityEngine;
using UnityEngine.UI;
using framework.utils;
using com.xun.events;

namespace uihandler {
    public class MoneyLabel : UIItem {

        public Text txt;
        private Image img;

        private const string icon_path = "UI/通用图标";
        private const string money_icon = "通用图标_8";
        private const string tongbao_icon = "通用图标_7";
        private const string shell_icon= "通用图标_13";
        public MoneyLabel(Transform transformV,Transform txtT=null) : base(transformV) {
            if(txtT != null) {
                this.txt=txtT.GetComponent<Text>();
            } else {
                this.txt=GetChild<Text>("txt");
            }
            this.txt.text="0";
            this.img=transform.GetComponent<Image>();
        }

        /// <summary>
        /// Codes 1, 3 and 4 select the money, tongbao and shell icons, and any other code hides the
        /// label. The visible branches do not call SetActive, so a label hidden this way stays
        /// hidden until SetActive(true).
        /// </summary>
        public void ShowVaule(long price,int currency){
            if(currency==1) {
                ShowMoney(price);
            } else if(currency==3) {
                ShowTongbao(price);
            } else if(currency==4) {
                ShowShell(price);
            } else {
                this.SetActive(false);
            }
        }

        private void ShowShell(long price) {
            this.ShowCost(price);
            this.ShowIcon(shell_icon);
        }
        public void ShowMoney(long price) {
            this.ShowCost(price);
            this.ShowIcon(money_icon);
        }

        public void ShowTongbao(long price) {
            this.ShowCost(price);
            this.ShowIcon(tongbao_icon);
        }

        private void ShowIcon(string icon) {
            if(this.img.sprite==null || this.img.sprite.name!=icon) {
                this.img.sprite=managers.Proxies.res.LoadSprite(icon_path,icon);
            }
        }

        private void ShowCost(long price) {
            string num=DisStyle.GetSimpleNum(price);
            // For example, -500 is formatted and wrapped in red, while 500 is shown as formatted.
            if(price < 0) {
                txt.text = Style.SetColor(num,"#FF0000");
            } else {
                txt.text=num;
            }
        }

        public void ShowIntro(string str) {
            txt.text=str;
        }

        public override void SetActive(bool bl) {
            base.SetActive(bl);
            this.txt.gameObject.SetActive(bl);
            
        }
    }
}
