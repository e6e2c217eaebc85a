/*
 * Chooses and announces dialog sets for numbered trigger events. GetEvent looks up candidate sets
 * by event type and takes the first whose param list equals the given arguments. It keeps that set
 * in currDialogSet only if every required captain is owned. TouchEvent resolves a set and
 * dispatches it at once through TouchSave, while SaveEvent only stores it for a later TouchSave.
 * ShowDialog records a dialog as used and dispatches its own event.
 */
using framework.mvc;
using messages;
using messages.down;
using messages.up;
using protobufdata;
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;
using utils;

namespace managers
{
	public class DialogProxy : Model
	{
        public Param.Dialogset currDialogSet;
        public Param.Dialog currDialog;

        public DialogProxy()
		{
        }

        public void Init()
        {
            // 初始化的时候如果没有对话信息就看对话
            if (Proxies.save.GetUsedDialog().Count == 0)
            {
                // Stores the set for event type 9 without showing it; it appears only when
                // TouchSave is called later.
                Proxies.dialog.SaveEvent(9);
            }
        }

        /// <summary>
        /// The return value reports whether a set matched, even when the captain check kept it from
        /// being stored.
        /// </summary>
        public bool TouchEvent(int type, params int[] args)
        {
            bool re = GetEvent(type, args);
            TouchSave();
            return re;
        }

        public void SaveEvent(int type, params int[] args)
        {
            GetEvent(type, args);
        }

        public void TouchSave()
        {
            if (currDialogSet != null)
            {
                Dispatch("显示台词组");
            }
        }

        private bool GetEvent(int type, params int[] args)
        {
            // Cleared first, so a failed lookup also discards any set saved earlier.
            currDialogSet = null;
            if (!data.DialogData.dialogsetDict.ContainsKey(type))
            {
                return false;
            }
            List<Param.Dialogset> list = data.DialogData.dialogsetDict[type];
            if (list == null)
            {
                return false;
            }
            
            Param.Dialogset filterdSet = null;
            // Only the first matching set counts. Later sets with identical params are never
            // tried, even if their captain requirements would pass.
            for (int i = 0; i < list.Count; i++)
            {
                Param.Dialogset set = list[i];
                if (CompareElement(set.param, args))
                {
                    filterdSet = set;
                    break;
                }
            }
            if (filterdSet != null)
            {
                if (HasElement(filterdSet.captain, Proxies.captain.captainlist))
                {
                    currDialogSet = filterdSet;
                }
                // Returns true once params match, whether or not the captain check passed, so true
                // does not guarantee anything will be shown.
                return true;
            }
            return false;
        }


        /// <summary>
        /// Every listed id must match a captain's id field (not captainid). An empty requirement
        /// list always passes.
        /// </summary>
        private bool HasElement(List<int> captain, List<CaptainInfo> captainlist)
        {
            for (int i = 0; i < captain.Count; i++)
            {
                int sn = captain[i];
                if (!captainlist.Any((CaptainInfo captainInfo) => captainInfo.id == sn))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Requires an exact positional match of the same length and values in order, so [1,2] does
        /// not match arguments (2,1), and an empty param list matches a call with no arguments.
        /// </summary>
        private bool CompareElement(List<int> list, int[] arr)
        {
            if (list.Count != arr.Length)
            {
                return false;
            }
            for (int i = 0; i < list.Count; i++)
            {
                int a = list[i];
                int b = arr[i];
                if (a != b)
                {
                    return false;
                }
            }
            return true;
        }

        public void ShowDialog(Param.Dialog dialog)
        {
            // The dialog is recorded as used before the dispatch, so listeners see it as already
            // saved.
            Proxies.save.AddUsedDialog(dialog.id);
            currDialog = dialog;
            Dispatch("显示台词");
        }
	}
}
