using framework;
using framework.gui;
using framwork.cc;
using managers;
using managers.data;
using managers.events;
using sea.module.snum.model;
using uihandler;
using UnityEngine.UI;

namespace sea.module.snum {
    /// <summary>
    /// Trade permits: how many are left, and the button that adds more, free while today's VIP
    /// adds last and for gold after that.
    /// </summary>
    public class SnumAddPanel : Panel {
        private SnumModel pm = new SnumModel();
        private Text numTxt;
        private Text freeTxt;
        private MoneyLabel money;

        public static void Show() {
            InitPanel<SnumAddPanel>("snumAdd", MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace() {
            SetTitle(C.c("贸易许可证"));
            numTxt = GetChild<Text>("numTxt");
            freeTxt = GetChild<Text>("freeTxt");
            money = new MoneyLabel(Find("money"), Find("moneyTxt"));
            GetChild<Text>("introTxt").text = string.Format(C.c("卖出货物需要贸易许可证,每次增加{0}张"), VariableData.SnumPoints());
            new XButton(Find("btn"), C.c("增加"), pm.ExAddSnum, Find("btnTxt"));
            SetVisible(true);
        }

        protected override void OnLive() {
            Proxies.player.AddListener(PlayerEvent.SNUM_CHANGE, SnumChange);
            UpdateInfo();
        }

        protected override void OnDead() {
            Proxies.player.RemoveListener(PlayerEvent.SNUM_CHANGE, SnumChange);
        }

        /// <summary>
        /// The price arrives after the count in the same push, so the redraw waits a frame.
        /// </summary>
        private void SnumChange() {
            Core.CallLater(UpdateInfo);
        }

        private void UpdateInfo() {
            numTxt.text = string.Format(C.c("当前贸易许可证:{0}/{1}"), Proxies.player.vo.snum, VariableData.SnumMax());
            if (Proxies.player.vo.freeAddsnum > 0) {
                freeTxt.gameObject.SetActive(true);
                freeTxt.text = string.Format(C.c("今日免费次数:{0}"), Proxies.player.vo.freeAddsnum);
                money.SetActive(false);
            } else {
                freeTxt.gameObject.SetActive(false);
                money.SetActive(true);
                money.ShowTongbao(Proxies.player.vo.snumTongbao);
            }
        }
    }
}
