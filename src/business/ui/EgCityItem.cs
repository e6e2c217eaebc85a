/*
 * One row of the sell-navigation list, built from parts under different parents: row text, money
 * label, arrow, button and effect. ShowData hides the row and reveals it after idx * 0.15 s, so
 * rows appear one after another. The reveal looks up the city, colours the profit sum, sets the
 * price-trend arrow and shows the sailing time at the item's speed. The go button opens
 * CityGoAlert for the city. SetActive also clears pending timeouts, so any hide or show cancels a
 * waiting reveal.
 */
using ani;
using framework;
using framework.gui;
using framework.utils;
using framwork.cc;
using managers;
using managers.data;
using protobufdata;
using static protobufdata.Param;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using utils;
using Style = framework.utils.Style;
using Down = messages.down;
namespace business.ui
{
    public class EgCityItem : uihandler.UIItem
    {

        Text nameTxt;
        MoneyLabel profitTotal;
        Text timeTxt;

        Param.City city;
        Down.EpData epData;
        /// <summary>
        /// Set by EgUI from the ship speed when the rows are built; used only for the travel time.
        /// </summary>
        public int speed;
        public business.model.BusinessModel pm;

        EgArrow arrow1;
        const float duration = 0.15f;
        private XButton btn;
        Transform ani;
        Delay delay;
        public EgCityItem(Transform v, Transform moneyT, Transform arrowT, Transform btnT, Transform ani, business.model.BusinessModel businessModel, MonoFrameObject monoP)
            : base(v)
        {
            this.pm = businessModel;
            nameTxt = GetChild<Text>("nameTxt");
            timeTxt = GetChild<Text>("timeTxt");
            profitTotal = new MoneyLabel(moneyT, Find("txt"));
            arrow1 = new EgArrow(arrowT);
            btn = new XButton(btnT, C.c("前往"), ClickGo, Find("btnTxt"));
            this.ani = ani;
            delay = new Delay(monoP);
        }
        void ClickGo()
        {
            CityGoAlert.Show(city);
        }
        public void ShowData(Down.EpData epData, Down.ShipDetail ship,int idx)
        {
            this.epData = epData;
            // This also clears any earlier timeout, so a refresh before a previous reveal fires
            // drops that reveal.
            SetActive(false);
            // Example: idx 0 shows at once, and idx 3 shows after 0.45 s.
            if (idx!=0)
            {
                delay.SetTimeOut(OnTimer, idx * duration);
            }
            else
            {
                OnTimer();
            }
        }
        void OnTimer()
        {
            SetActive(true);
            // The effect object is turned on at reveal; SetActive does not turn it off.
            ani.gameObject.SetActive(true);

        
            city = CityData.GetCityById(epData.cityid);
            nameTxt.text = city.name;

            arrow1.ShowDiff(epData.diff);

            string color;
            // Positive sums are green, zero is white and negative sums are red.
            if (epData.sum > 0)
            {
                color = "#00FF00";
            }
            else if (epData.sum == 0)
            {
                color = "#ffffff";
            }
            else
            {
                color = "#FF0000";
            }
            profitTotal.ShowIntro(Style.SetColor(epData.sum.ToString(), color));

            // The city's travel time at this speed is shown through TimeFormatter.mmss.
            timeTxt.text = TimeFormatter.mmss(Proxies.map.GetCityDistanceTime(city, speed));
            ShowChangeAni();
     
        }
        void ShowChangeAni()
        {


        }
        void AniDone()
        {
        }

        public void Close()
        {
            SetActive(false);
        }
        /// <summary>
        /// The money label, arrow and button are separate transforms from other groups, so they are
        /// toggled here along with the row.
        /// </summary>
        public sealed override void SetActive(bool bl)
        {
            base.SetActive(bl);
            btn.SetActive(bl);
            profitTotal.SetActive(bl);
            arrow1.SetActive(bl);
            delay.ClearTimeOut();
        }
    }

}
