/*
 * 主界面头像信息
 */
using messages.down;
using framework.utils;
using managers.constant;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using com.jallevia.events;

namespace mainui.ui
{
    /// <summary>
    /// Header panel of the main screen. It shows money, tongbao plus feiqian, level, an honor bar,
    /// camp, location, snum, a clock and ship power, reading them from the player, ship and map
    /// proxies. Listeners and the timer run only between OnActive and Disabled, so the two calls
    /// must be paired.
    /// </summary>
    class MainInfoUI : uihandler.UIItem
    {
        /// <summary>
        /// Holds the most recently constructed panel, because every constructor call overwrites it.
        /// </summary>
        public static MainInfoUI instance = null;
        UnityEngine.UI.Text moneyTxt = null;
        UnityEngine.UI.Text timeTxt = null;
        UnityEngine.UI.Text tongbaoTxt = null;
        UnityEngine.UI.Text lvTxt = null;
        UnityEngine.UI.Text zoneTxt = null;
        UnityEngine.UI.Text snumTxt = null;
        TextMeshProUGUI powerTxt = null;
        RectTransform honorBar = null;
        /// <summary>
        /// Starts at 3 so the first OnTimer call pushes it past 3 and fills the power text at once.
        /// </summary>
        int powerTimeIdx = 3;
        XTimer timer = null;
        public Transform moneyCoin;


        public MainInfoUI(Transform v)
           : base(v)
        {
            instance = this;
            honorBar = GetChild<RectTransform>("honorBar");
            moneyTxt = GetChild<Text>("moneyTxt");
            timeTxt = GetChild<Text>("timeTxt");
            tongbaoTxt = GetChild<Text>("tongbaoTxt");
            lvTxt = GetChild<Text>("lvTxt");
            zoneTxt = GetChild<Text>("zoneTxt");
            snumTxt = GetChild<Text>("snumTxt");
            GetChild<Button>("snumBtn").onClick.AddListener(AddSnum);
            GetChild<Button>("tongbaoBtn").onClick.AddListener(AddTongbao);
            powerTxt = GetChild<TextMeshProUGUI>("powerTxt");
            moneyCoin = Find("moneyCoin");
            // Camp id 1 shows the camp1 emblem and hides camp2. Any other id, 0 included, shows
            // camp2.
            if (managers.Proxies.player.vo.campid == 1)
            {
                //国家显示
                GetChild<Image>("camp1").gameObject.SetActive(true);
                GetChild<Image>("camp2").gameObject.SetActive(false);
            }
            else
            {
                GetChild<Image>("camp1").gameObject.SetActive(false);
                GetChild<Image>("camp2").gameObject.SetActive(true);
            }
            GetChild<Text>("campTxt").text = CampType.GetCampName(managers.Proxies.player.vo.campid);
            GetChild<Image>("head").sprite = managers.Proxies.res.GetRes(managers.Proxies.player.vo.resid);
            // The timer is driven by a MonoFrameObject added to this panel's game object, with
            // interval argument 1000 and OnTimer as its callback. It is started only in OnActive
            // and stopped in Disabled.
            timer = new XTimer(gameObject.AddComponent<framework.gui.MonoFrameObject>(), 1000, OnTimer, false);
            // Called once by hand so the clock and power text are filled before the timer first
            // fires.
            OnTimer();
        }

        void OnTimer()
        {
            // The format gives 24-hour time, the AM/PM designator and the signed UTC offset hours,
            // for example "14:05:09 PM +08".
            timeTxt.text = managers.Proxies.player.GetNow().ToString("HH:mm:ss tt zz");
            // Power is refreshed on one tick in four. The first call goes 3→4 and refreshes, then
            // resets to 0. The next ticks go 1, 2 and 3, and the fourth reaches 4 and refreshes
            // again.
            powerTimeIdx++;
            if (powerTimeIdx > 3)
            {
                powerTimeIdx = 0;
                powerTxt.text = managers.Proxies.ship.GetPower().ToString();
            }
        }

        /// <summary>
        /// Subscribes first and then pulls every value once, because changes made while the panel
        /// was inactive raised no callbacks here.
        /// </summary>
        public void OnActive()
        {
            managers.Proxies.player.AddListener("MONEY_CHANGE", MoneyChanged);
            // FEIQIAN_CHANGE and TONGBAO_CHANGE share one handler because the shown number is
            // their sum.
            managers.Proxies.player.AddListener("FEIQIAN_CHANGE", TongbaoChanged);
            managers.Proxies.player.AddListener("TONGBAO_CHANGE", TongbaoChanged);
            //-------------------------若等级改变-------------------------
            managers.Proxies.player.AddListener("LEVEL_CHANGE", LevelChanged);
            managers.Proxies.player.AddListener("HONOR_CHANGE", HonorChanged);
            managers.Proxies.player.AddListener("ZONE_CHANGE", ZoneChange);
            // Map position changes also refresh the zone text, because the sea label carries the
            // map coordinates.
            managers.Proxies.map.AddListener("pos_change", ZoneChange);
            managers.Proxies.player.AddListener(managers.events.PlayerEvent.SNUM_CHANGE, SnumChange);
            UpdateMoney();
            UpdateTongbao();
            LevelChanged();
            UpdateHonor();
            UpdateZone();
            SnumChange();
            timer.Start();
        }

        /// <summary>
        /// Removes the same handler for each event that OnActive added. Stopping the timer freezes
        /// the clock and power text while the panel is hidden.
        /// </summary>
        public void Disabled()
        {
            managers.Proxies.player.RemoveListener("FEIQIAN_CHANGE", TongbaoChanged);
            managers.Proxies.player.RemoveListener("MONEY_CHANGE", MoneyChanged);
            managers.Proxies.player.RemoveListener("TONGBAO_CHANGE", TongbaoChanged);
            managers.Proxies.player.RemoveListener("LEVEL_CHANGE", LevelChanged);
            managers.Proxies.player.RemoveListener("HONOR_CHANGE", HonorChanged);
            managers.Proxies.player.RemoveListener("ZONE_CHANGE", ZoneChange);
            managers.Proxies.player.RemoveListener(managers.events.PlayerEvent.SNUM_CHANGE, SnumChange);
            managers.Proxies.map.RemoveListener("pos_change", ZoneChange);
            timer.Stop();
        }

        void ZoneChange()
        {
            UpdateZone();
        }

        void HonorChanged()
        {
            // Honor, tongbao and money refreshes go through framework.Core.CallLater. Level, zone
            // and snum update directly in their handlers.
            framework.Core.CallLater(UpdateHonor);
        }

        void TongbaoChanged()
        {
            framework.Core.CallLater(UpdateTongbao);
        }

        void MoneyChanged()
        {
            framework.Core.CallLater(UpdateMoney);
        }

        /// <summary>
        /// Only the city and sea zone types write the text. Any other type leaves the previous text
        /// in place.
        /// </summary>
        void UpdateZone()
        {
            if (managers.Proxies.player.vo.zone.type == ZoneType.ZONE_TYPE_CITY)
            {
                // The city name comes from static city data, keyed by the zone's cityid.
                protobufdata.Param.City city = managers.data.CityData.GetCityById(managers.Proxies.player.vo.zone.cityid);
                zoneTxt.text = string.Format(framwork.cc.C.c("现位于:{0}"), city.name);
            }
            else if (managers.Proxies.player.vo.zone.type == ZoneType.ZONE_TYPE_SEA)
            {
                // For sea zones the label reuses CampType.GetCampName with the zone's sceneid.
                string zone = CampType.GetCampName(managers.Proxies.player.vo.zone.sceneid);
                // Coordinates are appended only when both lx and ly are non-zero. For example,
                // lx=12 and ly=30 gives "name(12,30)", while a zero on either axis drops both.
                if (managers.Proxies.map.lx != 0 && managers.Proxies.map.ly != 0) {
                    
                    zone = zone + "(" + managers.Proxies.map.lx + "," + managers.Proxies.map.ly +")";
                }
                zoneTxt.text = string.Format(framwork.cc.C.c("现位于:{0}"), zone);
            }
        }

        void LevelChanged()
        {
            lvTxt.text = managers.Proxies.player.vo.roleLevel.ToString();
        }

        void UpdateHonor()
        {
            // UpdateHonor also rewrites the level text, so an honor event alone keeps the level
            // current.
            lvTxt.text = managers.Proxies.player.vo.roleLevel.ToString();
            // The bar fills toward the honor threshold of the next level. With honor 450 and a
            // threshold of 900 for roleLevel+1, point is 0.5.
            int maxHonor = managers.data.LvData.GetHonorByLv(managers.Proxies.player.vo.roleLevel + 1);
            float point = System.Convert.ToSingle(managers.Proxies.player.vo.honor) / System.Convert.ToSingle(maxHonor);
            // A full bar is 179 units wide, so 0.5 gives a width of 89.5. The height is kept
            // unchanged.
            honorBar.sizeDelta = new Vector2(point * 179, honorBar.sizeDelta.y);
        }

        void UpdateTongbao()
        {
            // Tongbao and feiqian are summed before DisStyle.GetSimpleNum formats them.
            tongbaoTxt.text = uihandler.DisStyle.GetSimpleNum(managers.Proxies.player.vo.tongbao + managers.Proxies.player.vo.feiqian);
        }

        /// <summary>
        /// 更新金币
        /// </summary>
        void UpdateMoney()
        {
            moneyTxt.text = uihandler.DisStyle.GetSimpleNum(managers.Proxies.player.vo.money);
        }


        void SnumChange() {
            snumTxt.text = managers.Proxies.player.vo.snum.ToString();
        }

        void AddSnum()
        {
            // The snum button opens SnumAddPanel.
            sea.module.snum.SnumAddPanel.Show();
        }

        void AddTongbao()
        {
            // The tongbao button opens the mall with argument 1.
            managers.Proxies.menu.ShowMall(1);
        }
    }
}
