/*
 * Lets the player pick a camp and one of its cities, then shows the goods that city buys and their
 * profit. The constructor keeps the city-type zones of camp 1 and camp 2 in their own lists, with
 * name arrays built alongside them, and makes one EpIconItem per child of "icon". Control runs in
 * this order: Init picks the camp tab, SelectTab loads that camp's city names, SelectCity chooses
 * the City, ShowCity sends the request, and ResultEpCity fills the slots. lastSelected1 and
 * lastSelected2 remember the chosen city for each camp, so switching camps brings back the earlier
 * choice.
 */
using System.Collections.Generic;
using System.Linq;
using business.model;
using framwork.cc;
using managers;
using managers.constant;
using managers.data;
using messages;
using messages.down;
using static protobufdata.Param;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using uihandler;
using City = protobufdata.Param.City;

namespace business.ui {
    public class EpUI : UIItem {
        public BusinessModel pm;
        /// <summary>
        /// camp1List and name1 are filled in the same loop, so city tab index i always means
        /// camp1List[i]; camp 2 works the same way.
        /// </summary>
        private readonly List<City> camp1List = new List<City>();
        private readonly List<City> camp2List = new List<City>();
        private City currCity;
        private TabGroup tab;
        private TabGroup cityTab;
        private List<EpIconItem> icons;
        private string[] name1;
        private string[] name2;
        private int lastSelected1;
        private int lastSelected2;

        public EpUI(Transform transformV, BusinessModel businessModel) : base(transformV) {
            pm = businessModel;
            tab = new TabGroup(Find("tab"), SelectTab, Find("tabTxt"), null);
            tab.SetData(new string[] {CampType.GetCampName(1), CampType.GetCampName(2),}, 0f, 0f);

            cityTab = new TabGroup(Find("cityTabGroup"), SelectCity, Find("cityTabTxt"), null);

            List<string> list1 = new List<string>();
            List<string> list2 = new List<string>();
            for (int i = 0; i < CityData.cityList.Count; i++) {
                City city = CityData.cityList[i];
                // Entries that are not city zones are skipped, and cities whose campid is neither
                // 1 nor 2 are dropped.
                if (city.is_entry != ZoneType.ZONE_TYPE_CITY) {
                    continue;
                }

                if (city.campid == 1) {
                    camp1List.Add(city);
                    list1.Add(city.name);
                } else if (city.campid == 2) {
                    camp2List.Add(city);
                    list2.Add(city.name);
                }
            }

            name1 = list1.ToArray();
            name2 = list2.ToArray();

            GetChild<Text>("title0").text = C.c("买入城市");
            GetChild<Text>("title2").text = C.c("货物");
            GetChild<Text>("title3").text = C.c("利润");

            new XButton(Find("btn1"), C.c("前往"), ClickCity, null);

            Transform icon = Find("icon");
            Transform upGroup = Find("upGroup");
            Transform icon1 = Find("moneyIcon");
            Transform group = Find("names");
            Transform group2 = Find("moneyTxt");
            // The five groups are matched by child index, so each group needs at least as many
            // children as "icon".
            int childCount = icon.childCount;
            icons = new List<EpIconItem>(childCount);
            Transform faceGroup = Find("faceGroup");
            for (int i = 0; i < childCount; i++) {
                Transform mTF = icon1.GetChild(i);
                Transform nameTF = group.GetChild(i);
                Transform money = group2.GetChild(i);
                EpIconItem ep = new EpIconItem(icon.GetChild(i), upGroup.GetChild(i), mTF, money, nameTF, faceGroup);
                icons.Add(ep);
            }
        }

        private void SelectTab(int idx) {
            // Tab index 0 is camp 1 and index 1 is camp 2, following the order passed to SetData.
            if (idx == 0) {
                cityTab.SetData(name1, 0, 0);
                cityTab.Select(lastSelected1, true);
            } else {
                cityTab.SetData(name2, 0, 0);
                cityTab.Select(lastSelected2, true);
            }
        }

        private void SelectCity(int idx) {
            // The camp tab decides which list idx points into, so this must run only after a camp
            // tab is selected.
            if (tab.selectIdx == 0) {
                ShowCity(camp1List[idx]);
                lastSelected1 = idx;
            } else {
                ShowCity(camp2List[idx]);
                lastSelected2 = idx;
            }
        }

        private void ClickCity() {
            CityGoAlert.Show(currCity);
        }

        private void ShowCity(City city) {
            currCity = city;
            print(city.name);
            Proxies.goods.EpCity(city.id, ResultEpCity);
            GetChild<Text>("cityTitle").text = city.name;
        }

        private void ResultEpCity(EpCity data) {
            List<Activity> list = Proxies.act.GetActToday();
            // If several type-3 activities are open today, the last one in the list sets both
            // marked goods ids.
            int[] goodsids = new int[2];

            for (int i = 0; i < list.Count; i++) {
                Activity acvo = list[i];
                if (acvo.type == 3 && Proxies.act.IsOpen(acvo)) {
                    ActInfo mActInfo = Proxies.act.GetInfo(acvo.id);
                    goodsids[0] = mActInfo.goodsid1;
                    goodsids[1] = mActInfo.goodsid2;
                }
            }

            // Exactly five slots are filled, so icons needs at least five entries. Extra buy
            // entries are ignored and missing ones close their slot; with three entries, slots 0
            // to 2 show and slots 3 and 4 close.
            for (int i = 0; i < 5; i++) {
                EpIconItem item = icons[i];
                if (data.buyList.Count > i) {
                    BuyInfo buyInfo = data.buyList[i];
                    item.Show(buyInfo, goodsids.Contains(buyInfo.goodsid));
                } else {
                    item.Close();
                }
            }

            // The panel only becomes visible once a city's data has arrived.
            SetActive(true);
        }

        public void Init() {
            // Scene id 1 opens the camp 1 tab and any other scene opens camp 2; the select then
            // sets off the city request chain.
            tab.Select(Proxies.player.vo.zone.sceneid == 1 ? 0 : 1, true);
        }
    }
}
