/*
 * Queues actions to run on a later UPDATE event of the given MonoEventObject and ignores an action
 * that is already queued. Delegate equality decides what counts as a duplicate, so the same method
 * on the same target is queued once.
 */
using System;
using System.Collections.Generic;
using framework.gui;
using framework.gui.events;
using com.jallevia.events;

namespace framework.utils
{
    public class XLater
    {

        private MonoEventObject frameObj;
        private List<Action> funcArr;

        public XLater(MonoEventObject mono)
        {
            frameObj = mono;
            funcArr = new List<Action>();
        }

        public void CallLater(Action func)
        {
            if (HasFunc(func))
                return;
            funcArr.Add(func);
            frameObj.AddListener(MonoEvent.UPDATE, OnFrame, true);
        }

        private void OnFrame()
        {
            // The queue is copied and cleared before the actions run. Actions that call CallLater
            // again are therefore queued for a following update instead of changing the list
            // mid-loop.
            Action[] arr = new Action[funcArr.Count];
            funcArr.CopyTo(arr, 0);
            funcArr.Clear();
            foreach (Action f in arr)
            {
                f.Invoke();
            }
           
        }

        private bool HasFunc(Action func)
        {
            return funcArr.IndexOf(func) != -1;
        }


    }
}
