/*
 * Shows a camp emblem sprite and the camp name. ShowCamp maps campid 2 to camp1 and 1 to camp2,
 * and any other id to camp3, then loads that sprite from basePath.
 */
using UnityEngine;
using UnityEngine.UI;

namespace uihandler
{

    public class CampUI
    {

        private Text txt;
        private Image image;

        /// <summary>
        /// These are public fields, so callers can change them before calling ShowCamp.
        /// </summary>
        public string basePath = "UI/lang/主界面UI";

        public string camp1 = "主界面UI_11";
        public string camp2 = "主界面UI_12";
        public string camp3 = "主界面UI_25";

        public CampUI(Transform transformV, Transform txtT)
        {
            image = transformV.GetComponent<Image>();
            txt = txtT.GetComponent<Text>();
        }

        public void ShowCamp(int campid)
        {
            string file;
            if (campid == 2)
            {
                file = camp1;
            }
            else if (campid == 1)
            {
                file = camp2;
            }
            else
            {
                file = camp3;
            }
            image.sprite = managers.Proxies.res.LoadSprite(basePath, file);
            txt.text = managers.constant.CampType.GetCampName(campid);
        }

    }
}
