/*
 * Main captain panel: a list of captains and the selected captain's name, quality, fleet,
 * properties and skills, with buttons to upgrade, fire, use an experience card or raise stars.
 * RefreshMain is both the OnLive entry and the model's refreshMain callback. It rebuilds the list
 * and then selects a captain again. Selecting keeps pm.currCaptain equal to the highlighted item,
 * and the fire action and the level-up and star-up panels all read that value.
 */
using captain.model;
using captain.ui;
using framwork.cc;
using framework.gui;
using framework.utils;
using managers;
using managers.constant;
using managers.data;
using messages;
using messages.down;
using static protobufdata.Param;
using uihandler;
using utils;
using Transform = UnityEngine.Transform;

namespace captain {
    public class Captain : Panel {
        private CaptainModel pm = new CaptainModel();
        private Transform shineIcon;
        private CaptainItem selectedItem;
        private CaptainPropUI prop;
        private CaptainSkillUI skill;
        private CaptainContent content;
        private UnityEngine.UI.Text nameTxt;
        private UnityEngine.UI.Text qualityTxt;
        private UnityEngine.UI.Text shipTxt;
        private Icon icon;
        private XButton fireBtn;
        private XButton starBtn;

        public static void Show() {
            InitPanel<Captain>("captain", MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace() {
            pm.refreshMain = RefreshMain;
            SetTitle(C.c("船长"));
            Transform faceGroup = Find("faceGroup");
            prop = new CaptainPropUI(Find("prop"));
            skill = new CaptainSkillUI(Find("icons"), Find("iconsTxt"), faceGroup, pm);
            content = new CaptainContent(Find("captain/view/content"), SelectCaptain);
            // The highlight sits under the list content and is moved onto whichever item is
            // selected.
            shineIcon = content.Find("shineIcon");

            new XButton(Find("upBtn"), C.c("定向升级"), UpLv, Find("upBtnTxt"));
            fireBtn = new XButton(Find("fireBtn"), C.c("解雇"), Fire, Find("fireBtnTxt"));
            new XButton(Find("cardBtn"), C.c("使用经验卡"), UseCard, Find("cardBtnTxt"));
            starBtn = new XButton(Find("starBtn"), C.c("升星"), UpStar, Find("starBtnTxt"));
            icon = new Icon(Find("icon"), 150, 150, null, faceGroup);
            nameTxt = GetChild<UnityEngine.UI.Text>("nameTxt");
            qualityTxt = GetChild<UnityEngine.UI.Text>("qualityTxt");
            GetChild<UnityEngine.UI.Text>("t0").text = C.c("所在舰队:");
            GetChild<UnityEngine.UI.Text>("t1").text = C.c("船长技能");
            GetChild<UnityEngine.UI.Text>("t2").text = C.c("点击图标升级技能");
            shipTxt = GetChild<UnityEngine.UI.Text>("shipTxt");
            SetVisible(true, false);
        }

        protected override void OnLive() {
            RefreshMain();
        }

        private void RefreshMain() {
            content.ShowCaptain();
            SelectNormal();
        }

        private void SelectNormal() {
            // The current item is kept only if it still holds a captain and the model has a
            // current captain. Otherwise the first item is used, so itemList must not be empty.
            if (selectedItem != null && selectedItem.captain != null && pm.currCaptain != null) {
                // The true flag forces a full redraw even for the same item, because the captain's
                // data may have changed.
                SelectCaptain(selectedItem, true);
            } else {
                SelectCaptain(content.itemList[0], true);
            }

            GetChild<UnityEngine.UI.Text>("numTxt").text =
                string.Format(C.c("船长数量:{0}/{1}"), content.captainNum, Proxies.player.vo.captainMax);
        }

        private void UseCard() {
            Proxies.menu.ShowCaptainExpUp();
        }

        private void SelectCaptain(CaptainItem item, bool isMust = false) {
            // Clicking the item that is already selected does nothing unless the call is forced.
            if (selectedItem == item && !isMust) {
                return;
            }

            selectedItem = item;
            pm.currCaptain = selectedItem.captain;
            shineIcon.position = selectedItem.transform.position.Clone();
            ShowIntro(item.captain);
            prop.Show(item.captain);
            skill.Show(item.captain);
            // Captains with capacity 1 cannot be fired, so the button is hidden for them.
            fireBtn.SetActive(pm.currCaptain.capacity != 1);
        }

        public void ShowIntro(CaptainInfo captain) {
            // A capacity 1 captain uses its own name; any other captain takes its name from the
            // Commando entry for its id.
            if (captain.capacity == 1) {
                nameTxt.text = DisStyle.GetQualityName(captain.name, captain.quality);
            } else {
                Commando data = CaptainData.GetCommando(captain.id);
                nameTxt.text = DisStyle.GetQualityName(data.name, captain.quality);
            }

            qualityTxt.text = DisStyle.GetQualityName(
                string.Format(C.c("{0}船长"), QualityType.GetQualityStr(captain.quality, true)), captain.quality);

            // shipid 0 means the captain is in no fleet, so the fleet text shows "none".
            if (captain.shipid == 0) {
                shipTxt.text = C.c("无");
            } else {
                ShipDetail ship = Proxies.ship.GetShip(captain.shipid);
                shipTxt.text = DisStyle.GetQualityName(ship.data.name, ship.data.quality);
            }

            icon.ShowData(captain);
            // The star-up button shows only while quality is below 5.
            starBtn.SetActive(captain.quality < 5);
        }

        private void Fire() {
            // The confirmation sits on the Lv10 layer so it appears above this panel; pm.Fire runs
            // only if it is confirmed.
            Alert.Show(string.Format(C.c("解雇后船长将永久离开\n确定解雇{0}吗?"), pm.currCaptain.GetName(true)), OkFire, null, null, null,
                MonoWapper.LayerDistance.Lv10);
        }

        private void OkFire() {
            pm.Fire();
        }

        private void UpLv() {
            CaptainLvUp.Show(pm);
        }

        private void UpStar() {
            CaptainStarUp.Show(pm);
        }
    }
}
