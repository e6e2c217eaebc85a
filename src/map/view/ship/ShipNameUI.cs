/*
 * Name and power label for a ship, built from an instantiated prefab. The name turns red for
 * another camp. For an entry with foo == 1, an NPC name replaces the name. When a camera is given,
 * the label rescales whenever the camera reports a change, and Destory removes that listener.
 */
using System;
using component;
using managers;
using managers.data;
using messages.down;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace map.view.ship
{
    public class ShipNameUI : UIItem
    {
        private MainCamera camera;

        public ShipNameUI(EnterInfo info, Action down, MainCamera camera=null)
            : base(GetObj())
        {
            this.camera = camera;
            if (info.campid != Proxies.player.vo.campid)
            {
                GetChild<Text>("txt").color = Color.red;
            }

            if (info.foo == 1)
            {
                // Writes the NPC name back into info, so the caller's object changes too.
                info.name = FubenData.GetNpcName(info.fooId).name;
            }
            GetChild<Text>("txt").text = info.name;

            GetChild<TMPro.TextMeshPro>("powerTxt").text = info.power.ToString();
            if (camera != null)
            {
                camera.AddListener(com.jallevia.events.Event.CHANGED, CameraChanged);
                // Called once so the first scale matches the camera before any change event.
                CameraChanged();
            }

            transform.GetComponent<Btn2D>().mouseDown = down;
        }

        private void CameraChanged()
        {
            var rate = camera.GetSacle();
            // Only x and y follow the camera scale; z is kept.
            transform.localScale = new Vector3(rate, rate, transform.localScale.z);
        }

        public static Transform GetObj()
        {
            var temp = Proxies.res.Load("Prefabs/other/shipIntro");
            var obj = GameObject.Instantiate(temp) as GameObject;
            return obj.transform;
        }

        public void Destory()
        {
            if (camera != null)
            {
                camera.RemoveListener(com.jallevia.events.Event.CHANGED, CameraChanged);
            }
        }
    }
}
