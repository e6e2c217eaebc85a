/*
 * 主界面按钮控制
 */

using framework.utils;
using messages.down;
using UnityEngine;
using UnityEngine.UI;
using Param = protobufdata.Param;

namespace mainui.ui.btns
{
    /// <summary>
    /// Main-screen button bound to one Param.Btn row, which supplies its menu target, dialog id and
    /// required level.
    /// </summary>
    public class MainBtnItem : uihandler.UIItem
    {
        public Param.Btn btnData;

        public MainBtnItem(Transform transformV, int btnId) : base(transformV)
        {
            transform.GetComponent<Button>().onClick.AddListener(ClickHandler);
            btnData = managers.data.DialogData.GetBtn(btnId);
            // Buttons whose dialog id is 0 start visible. The others wait for Show or RefreshLv.
            SetActive(btnData.dialog == 0);
        }

        void ClickHandler()
        {
            managers.Proxies.sound.ShowSound("点击按钮（主界面）");
            // Plays the click sound, then hands the row's btn value to the menu proxy.
            managers.Proxies.menu.GuildBtn(btnData.btn);
        }

        public void Show(System.Collections.Generic.List<int> usedDialogList)
        {
            // Both Show overloads act only on hidden buttons, so they can switch a button on but
            // never off.
            if (!gameObject.activeSelf)
            {
                SetActive(usedDialogList.Contains(btnData.dialog));
            }
        }

        internal void Show(int usedDialog)
        {
            if (!gameObject.activeSelf)
            {
                SetActive(usedDialog == btnData.dialog);
            }
        }

        /// <summary>
        /// 等级触发
        /// </summary>
        public virtual void RefreshLv()
        {
            if (!gameObject.activeSelf)
            {
                // The button shows when roleLevel reaches btnData.level. For example, a required
                // level of 10 with a role at level 12 shows it. The base class never hides a
                // visible button here.
                SetActive(managers.Proxies.player.vo.roleLevel >=btnData.level);
            }
        }
    }
}
