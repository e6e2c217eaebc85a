/*
 * A Toggle that keeps one value-changed action and lets code change isOn without invoking it.
 */
using UnityEngine;
using UnityEngine.UI;
using com.jallevia.events;
using UnityEngine.Events;

namespace component
{
    [UnityEngine.RequireComponent(typeof(RectTransform))]
    public class ToggleX : Toggle
    {
        public void SetAction(UnityAction<bool> action)
        {
            changedFunc = action;
            // Each call adds another listener, and earlier actions stay registered until Select
            // runs.
            onValueChanged.AddListener(changedFunc);
        }

        public void Select(bool bl)
        {
            if (this.isOn != bl)
            {
                // Removes every listener, including any added outside SetAction, then restores
                // only changedFunc, so this change raises no callback.
                this.onValueChanged.RemoveAllListeners();
                this.isOn = bl;
                this.onValueChanged.AddListener(changedFunc);
            }
        }

        private UnityAction<bool> changedFunc;

        protected override void OnDestroy()
        {
            base.OnDestroy();
            changedFunc = null;
        }
    }
}
