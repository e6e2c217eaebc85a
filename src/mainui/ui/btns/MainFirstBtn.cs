/*
 * 主界面按钮控制
 */

using UnityEngine;

namespace mainui.ui.btns
{
    /// <summary>
    /// First-recharge button, which, unlike the base class, can hide itself again once
    /// firstRecharge reaches 3.
    /// </summary>
    public class MainFirstBtn : MainBtnItem
    {
        public MainFirstBtn(Transform transformV, int btnId) : base(transformV, btnId)
        {
        }

        public override void RefreshLv()
        {
            // This re-evaluates even when the button is already visible, so a level or recharge
            // change can hide it.
            SetActive(managers.Proxies.player.vo.roleLevel >= btnData.level && managers.Proxies.player.vo.firstRecharge != 3);
        }

        public override void SetActive(bool bl)
        {
            // Every SetActive call is filtered, including those from the base constructor and
            // Show, so firstRecharge 3 keeps the button hidden whatever the caller asks.
            base.SetActive(bl && managers.Proxies.player.vo.firstRecharge != 3);
        }
    }
}
