/*
 * Dialog for travelling to a city, opened on layer Lv2; Show stores the city on the panel returned
 * by InitPanel and OnLive reads it. OnLive shows the remaining free instant-arrival count when
 * above zero and the tongbao price otherwise. The sail button asks the map to route to the city
 * and closes layer Lv1. The instant-arrival button calls Proxies.map.FeiCity and leaves the dialog
 * open.
 */
using managers;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using framwork.cc;
using framework.gui;
using protobufdata;
using static protobufdata.Param;

namespace business.ui
{
    public class CityGoAlert : Panel
    {
        Param.City city;
        Text txt;
        Text txt1;
        MoneyLabel money;

        public static void Show(Param.City city)
        {
            CityGoAlert panel = InitPanel<CityGoAlert>("cityGoAlert", MonoWapper.LayerDistance.Lv2);
            panel.city = city;
        }


        protected override void InitFace()
        {
            SetTitle(C.c("航行"));
            txt = GetChild<Text>("txt");
            txt1 = GetChild<Text>("txt1");
            money = new MoneyLabel(Find("money1"), null);


            new XButton(Find("btn0"), C.c("航行前往"), GoCity, Find("btn0Txt"));
            new XButton(Find("btn1"), C.c("立即到达"), FeiCity, Find("btn1Txt"));
            SetVisible(true);
        }
        protected override void OnLive()
        {
            txt.text = string.Format(C.c("前往{0}"), city.name);
            // Any positive count shows the free text, e.g. 2 shows the count 2; zero or less shows
            // the price instead.
            if (Proxies.player.vo.freeArrivenum > 0)
            {
                money.SetActive(false);
                txt1.gameObject.SetActive(true);
                txt1.text = string.Format(C.c("今日免费次数:{0}"), Proxies.player.vo.freeArrivenum);
            }
            else
            {
                money.SetActive(true);
                txt1.gameObject.SetActive(false);
                money.ShowTongbao(Proxies.player.vo.arrivenowTongbao);
            }
        }
        void FeiCity()
        {
            Proxies.map.FeiCity(city); 
        }
        void GoCity()
        {
            Proxies.map.GoTargetCity(city);
            // Closing layer Lv1 closes the panels opened at that layer, such as Business.
            CloseLv(MonoWapper.LayerDistance.Lv1);
        }
    }

}
