/*
 * Toggleable guide panel that starts collapsed. Expand(true) shows the body and the "open" child
 * and hides "close"; Expand(false) does the reverse. Pressing the "open" child calls ClickClose
 * and collapses the panel, and pressing "close" calls ClickOpen and expands it. OnActive and
 * Disabled do nothing.
 */
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace mainui.ui
{
    public class MainGuideUI : UIItem
    {
        Image body;
        Button closeBtn;
        Button openBtn;

        public MainGuideUI(Transform v) : base(v)
        {
            openBtn = GetChild<Button>("open");
            openBtn.onClick.AddListener(ClickClose);
            closeBtn = GetChild<Button>("close");
            closeBtn.onClick.AddListener(ClickOpen);
            body = GetChild<Image>("body");
            Expand(false);
        }
        void ClickClose()
        {
            Expand(false);
        }

        void Expand(bool bl)
        {
            body.gameObject.SetActive(bl);
            openBtn.gameObject.SetActive(bl);
            closeBtn.gameObject.SetActive(!bl);
        }

        void ClickOpen()
        {
            Expand(true);
        }
        public void OnActive()
        {

        }

        public void Disabled()
        {
        }
    }


}
