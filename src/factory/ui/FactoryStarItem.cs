/*
 * Draws a value as up to seven ribbon images, using full ribbons for the whole part and a half
 * ribbon for any fraction.
 */
using managers;
using System.Collections.Generic;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace factory.ui
{
    internal class FactoryStarItem : UIItem
    {
        private List<Transform> starList;
        private const string path = "UI/彩带";
        private const string half_icon = "彩带_1";
        private const string full_icon = "彩带_2";
        private Text txt;

        public FactoryStarItem(Transform transformV, Transform txtT) : base(transformV)
        {
            // The first seven children of the transform are the ribbon slots.
            int count = 7;
            txt = txtT.GetComponent<Text>();
            starList = new List<Transform>(count);
            for (int i = 0; i < count; i++)
            {
                Transform star = transform.GetChild(i);
                starList.Add(star);
            }
        }

        public void ShowLabel(string s)
        {
            txt.text = s;
        }

        public void ShowNum(float value)
        {
            // A value of 2.5 gives full 2 with hasHalf, so slots 0 and 1 get the full sprite, slot
            // 2 the half sprite, and slots 3 to 6 are hidden. A value of 0.5 shows one half
            // ribbon, and values of 7 or more fill all seven slots.
            int full = Mathf.FloorToInt(value);
            bool hasHalf = value > full;
            for (int i = 0; i < starList.Count; i++)
            {
                Transform star = starList[i];
                if (full > i)
                {
                    star.gameObject.SetActive(true);
                    star.GetComponent<Image>().sprite = Proxies.res.LoadSprite(path, full_icon);
                }
                else if (i == full && hasHalf)
                {
                    star.gameObject.SetActive(true);
                    star.GetComponent<Image>().sprite = Proxies.res.LoadSprite(path, half_icon);
                }
                else
                {
                    star.gameObject.SetActive(false);
                }
            }
        }
    }
}
