/*
 * Shows a ship's captain name, colored by quality, while the ship attacks. SetCaptain decides
 * whether there is anything to show; after that, Show and Close toggle the widget only when a
 * captain is set, while Clear hides it regardless.
 */
using fight.effect;
using fight.model;
using framework.utils;
using messages.down;
using UnityEngine;
using UnityEngine.UI;
using utils;

namespace fight.view
{
    /// <summary>
    /// 船长显示 UI
    /// </summary>
    public class FightCaptainUI
    {
        public GameObject gameObject;

        Image image;
        Text txt;
        private bool hasCaptain;

        public FightCaptainUI()
        {
            // A fresh, unpooled instance of the captainName prefab, hidden until Show.
            gameObject = FightPool.GetPrefab(FightEftName.CAPTAIN_UI);
            gameObject.SetActive(false);
            image = gameObject.transform.Find("bg").GetComponent<Image>();
            txt = gameObject.transform.Find("txt").GetComponent<Text>();
        }

        public void SetCaptain(CaptainInfo captain)
        {
            if (captain != null)
            {
                txt.text = captain.GetName(false);
                // The text color comes from the captain's quality through Style.
                txt.color = UnityUtils.GetColor(Style.GetQualityColor(captain.quality));
                hasCaptain = true;
            }
            else
            {
                hasCaptain = false;
                // With no captain, the widget is hidden at once, and later Show calls do nothing.
                gameObject.SetActive(false);
            }
        }

        public void Show()
        {
            if (!hasCaptain) return;

            gameObject.SetActive(true);
        }

        public void Close()
        {
            if (!hasCaptain) return;
            gameObject.SetActive(false);
        }

        public void Clear()
        {
            gameObject.SetActive(false);
        }
    }
}
