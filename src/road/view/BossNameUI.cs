/*
 * Builds the floating label over a road event from a freshly instantiated prefab, sets its name
 * and power text, and routes its mouse-down to the given callback.
 */
using managers;
using messages.down;
using UnityEngine.UI;
using TMPro;
using System;
using UnityEngine;
using uihandler;
using component;

namespace road.view
{
    public class BossNameUI : UIItem
    {
        public BossNameUI(EventInfo info, string name,Action onMouseDown) : base(GetObj())
        {
            GetChild<Text>("txt").text = name;
            GetChild<TextMeshPro>("powerTxt").text = info.power.ToString();
            transform.GetComponent<Btn2D>().mouseDown = onMouseDown;
        }

        /// <summary>
        /// Static so it can produce the base constructor's argument; each call creates a new scene
        /// object.
        /// </summary>
        public static Transform GetObj()
        {
            UnityEngine.Object prefab = Proxies.res.Load("Prefabs/other/shipIntro");
            GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
            return go.transform;
        }
    }
}
