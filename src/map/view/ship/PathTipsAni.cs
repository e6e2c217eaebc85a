/*
 * Shows a destination tip from a prefab under the given parent, placed 200 units up, hidden until
 * a Show call sets its text. One overload uses a city's name. The other uses the current scene's
 * camp name followed by the given coordinates.
 */
using framwork.cc;
using static protobufdata.Param;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;

namespace map.view.ship
{
    public class PathTipsAni : object
    {
        public GameObject gameObject;
        private Text txt;

        public PathTipsAni(Transform parent)
        {
            var obj = managers.Proxies.res.Load("Prefabs/other/PathTips");
            this.gameObject = GameObject.Instantiate(obj) as GameObject;
            this.txt = this.gameObject.transform.Find("txt").GetComponent<Text>();
            this.gameObject.transform.SetParent(parent);
            this.gameObject.transform.localScale = new Vector3(1, 1, 1);
            this.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            this.gameObject.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 200);
            // Starts hidden; Show makes it visible.
            Close();
        }

        public void Show(City targetCity)
        {
            this.gameObject.SetActive(true);
            var cityName = targetCity.name;
            this.txt.text = string.Format(C.c("目的地:{0}"), cityName);
        }

        public void Show(int tx, int ty)
        {
            this.gameObject.SetActive(true);
            string cityname = managers.constant.CampType.GetCampName(managers.Proxies.player.vo.zone.sceneid);
            string str2 = cityname;
            // y is negated for display, so tx = 12, ty = -30 reads "(12:30)".
            cityname = str2 + "(" + tx + ":" + (-ty) + ")";
            this.txt.text = string.Format(C.c("目的地:{0}"), cityname);
        }
        

        public void Close()
        {
            this.gameObject.SetActive(false);
        }

        public void Destory()
        {
            GameObject.Destroy(gameObject);
        }
    }
}
