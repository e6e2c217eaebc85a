/*
 * Fills the business activity view with its two hot goods: for each, the quality-styled name, the
 * city found for that goods, the profit factor and the icon. Both goods and their cities are read
 * from local data tables using the ids in ActInfo.
 */
using uihandler;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using static protobufdata.Param;
using messages.down;
using managers;
using framwork.cc;
using framework.utils;

namespace act.ui
{
    public class ActBusinessUI : UIItem
    {
        Icon icon0;
        Icon icon1;
        Text p1;
        Text name0;
        Text name1;
        Text city0;
        Text city1;
        Text p0;

        public ActBusinessUI(UnityEngine.Transform transformV) : base(transformV)
        {
            GetChild<Text>("t0").text = C.c("本次热销商品");
            name0 = GetChild<Text>("name0");
            name1 = GetChild<Text>("name1");
            city0 = GetChild<Text>("city0");
            city1 = GetChild<Text>("city1");
            p0 = GetChild<Text>("p0");
            p1 = GetChild<Text>("p1");
            UnityEngine.Transform faceGroup = Find("faceGroup");
            icon0 = new Icon(Find("icon0"), 200, 200, null, faceGroup);
            icon1 = new Icon(Find("icon1"), 200, 200, null, faceGroup);
        }

        public void Show(ActInfo info)
        {
            Goods good0 = managers.data.GoodsData.GetGoodsById(info.goodsid1);
            Goods good1 = managers.data.GoodsData.GetGoodsById(info.goodsid2);
            name0.text = DisStyle.GetQualityName(good0.name, good0.quality);
            name1.text = DisStyle.GetQualityName(good1.name, good1.quality);
            City city0 = managers.data.CityData.GetCityById(managers.data.CityData.GetCityByGoods(good0.id));
            this.city0.text = city0.name;
            City city1 = managers.data.CityData.GetCityById(managers.data.CityData.GetCityByGoods(good1.id));
            this.city1.text = city1.name;
            string explain = C.c("{0} 倍利润");
            // The factor is shown with one decimal, e.g. 1.5, enlarged to size 60 and bold, inside
            // the localised profit text.
            p0.text = string.Format(explain, Style.SetBord(Style.SetSize(info.factor1.ToString("0.0"), "60")));
            p1.text = string.Format(explain, Style.SetBord(Style.SetSize(info.factor2.ToString("0.0"), "60")));
            icon0.ShowData(good0);
            icon1.ShowData(good1);
        }
    }
}
