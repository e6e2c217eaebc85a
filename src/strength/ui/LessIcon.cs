/*
 * Icon with an extra overlay transform. The overlay's visibility follows both the icon's own
 * active state and the flag last set by ShowLess.
 */
using UnityEngine;
using uihandler;

namespace strength.ui
{
    public class LessIcon : Icon
    {

        Transform lessT;

        bool showLess;

        public LessIcon(Transform v, int resWidth = 0, int resHeight = 0, Transform txtV = null, Transform faceGroup = null, Transform lessV = null)
            : base(v, resWidth, resHeight, txtV, faceGroup)
        {
            lessT = lessV;
            // The overlay starts hidden, so it must be passed in: a null lessV fails here.
            lessT.gameObject.SetActive(false);
        }

        public void ShowLess(bool bl)
        {
            showLess = bl;
            lessT.gameObject.SetActive(bl);
        }

        override public void SetActive(bool bl)
        {
            base.SetActive(bl);
            // Shows the overlay only while the icon is active and ShowLess last set true.
            lessT.gameObject.SetActive(bl && showLess);
        }
    }
}
