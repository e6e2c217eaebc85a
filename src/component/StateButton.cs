/*
 * A Button that reports selection-state changes through callbacks. It polls currentSelectionState
 * each frame and fires only on transitions.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace component
{
    /// <summary>
    /// 一个button可响应的四个状态
    /// </summary>
    public class StateButton : Button
    {
        public Action onPress;
        public Action onNotPress;
        public Action onNormal;
        public Action onHighlighted;
        /// <summary>
        /// Starts at the enum default, Normal, so a button that begins in Normal fires nothing.
        /// </summary>
        Selectable.SelectionState lastState;

        void Update()
        {
            if (lastState != this.currentSelectionState)
            {
                lastState = currentSelectionState;

                // Normal and Highlighted also fire onNotPress, while Pressed fires only onPress.
                // Any other state only updates lastState. Example: Highlighted → Pressed →
                // Highlighted fires onPress, then onHighlighted and onNotPress.
                switch (lastState)
                {
                    case Selectable.SelectionState.Normal:
                        if (onNormal != null)
                        {
                            onNormal();
                        }
                        if (onNotPress != null)
                        {
                            onNotPress();
                        }
                        break;
                    case Selectable.SelectionState.Highlighted:
                        if (onHighlighted != null)
                        {
                            onHighlighted();
                        }
                        if (onNotPress != null)
                        {
                            onNotPress();
                        }

                        break;
                    case Selectable.SelectionState.Pressed:
                        if (onPress != null)
                        {
                            onPress();
                        }
                        break;

                }
            }
        }
    }
}
