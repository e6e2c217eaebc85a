/*
 * Extends Icon with the booty it shows, which side it belongs to and a marker that is visible
 * while the loot can be handed back. SetActive and ShowNone keep the marker in step with
 * canReturn.
 */
using UnityEngine;
using messages.down;
using UnityEngine.UI;
using uihandler;
using managers.data;

namespace fightend.ui
{
    /// <summary>
    /// 
    /// 掠夺图标
    /// 
    /// </summary>
    public class BootyIcon : Icon
    {
        public Booty booty;
        public bool canReturn;
        Transform less;
        public bool isMy;
        public bool locked;//是否已锁定
        public int sCount;

        public BootyIcon(Transform transform, bool isMy, int resWidth = 0, int resHeight = 0, Transform txtT = null, Transform lessT = null, 
            Transform faceGroup = null) : base(transform, resWidth, resHeight, txtT, faceGroup)
        {
            this.isMy = isMy;
            // Without a given marker it looks for a child named less; if neither exists, the
            // marker calls are skipped.
            less = lessT ?? Find("less");
            SetCanReturn(false);
        }

        public int GetQuality ()
        {
            // Reads the quality from data shown through ShowData as an UpdateItem.
            UpdateItem item = data as UpdateItem;
            return item.data.quality;
        }

        public override void ShowNone ()
        {
            base.ShowNone();
            SetCanReturn(false);
        }

        public void SetCanReturn (bool bl)
        {
            canReturn = bl;
            if (less != null)
                less.gameObject.SetActive(bl);
        }

        public override void SetActive (bool bl)
        {
            base.SetActive (bl);
            if (less != null)
                less.gameObject.SetActive(bl && canReturn);
        }
    }

}
