/*
 * A pair of open and close buttons where only one is visible at a time. Expand shows the button
 * for the opposite action and always dispatches a ComponentEvent.EXPAND carrying isExpand, so
 * listeners can follow the state.
 */
using component.events;
using UnityEngine;
using UnityEngine.UI;

namespace uihandler
{
    public class ExpandBtn : UIItem
    {

        private Button openBtn;
        private Button closeBtn;

        public ExpandBtn(Transform transformV)
            : base(transformV)
        {
            openBtn = GetChild<Button>("open");
            openBtn.onClick.AddListener(ClickOpen);
            closeBtn = GetChild<Button>("close");
            closeBtn.onClick.AddListener(ClickClose);
        }

        private void ClickOpen()
        {
            Expand(true);
        }

        private void ClickClose()
        {
            Expand(false);
        }

        /// <summary>
        /// Public, so owners can set the state directly; this also dispatches the event.
        /// </summary>
        public void Expand(bool bl)
        {
            openBtn.gameObject.SetActive(!bl);
            closeBtn.gameObject.SetActive(bl);
            ComponentEvent e = new ComponentEvent(ComponentEvent.EXPAND);
            e.isExpand = bl;
            DispatchEvent(e);
        }

    }
}
