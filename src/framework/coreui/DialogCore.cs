/*
 * Runs a scripted dialog set, one line per step. Show takes the dialog proxy's current set, loads
 * its lines, resets the index and calls Next. Next shows one line and moves the index on. The
 * DialogBlocker, which Awake links to Next, calls Next to advance. Each line sets the blocker
 * mode, the arrow, the hit area, the portrait, the speaker name and the text. When the lines run
 * out, Close clears the current set on both this component and the proxy, then hides the object.
 * currData guards against restarting a set that is already showing.
 */
using static protobufdata.Param;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
namespace framework.coreui
{
    public class DialogCore : MonoBehaviour
    {
        /// <summary>
        /// Its body is the kk rect and its Next callback is this component's Next, both wired in
        /// Awake.
        /// </summary>
        DialogBlocker blocker;
        List<Dialog> list;
        /// <summary>
        /// Position of the next line to show, not of the line on screen, because Next increments it
        /// after displaying.
        /// </summary>
        int index;

        RectTransform arrow;
        Text introTxt;
        Text nameTxt;
        RectTransform introRect;
        Image face;
        GameObject kk;
        Dialog dialog;
        Dialogset currData;
        /// <summary>
        /// Reused for the arrow rotation. Only z is ever written, so x and y stay 0 and the arrow
        /// turns in the UI plane only.
        /// </summary>
        Vector3 r = new Vector3();
        public DialogCore()
        {
            // Show is registered at construction rather than in Awake.
            managers.Proxies.dialog.AddListener("显示台词组", Show, false);
        }

        void Awake()
        {
            kk = transform.Find("kk").gameObject;
            arrow = transform.Find("arrow").GetComponent<RectTransform>();
            blocker = gameObject.GetComponent<DialogBlocker>();
            blocker.body = kk.GetComponent<RectTransform>();
            blocker.Next=Next;

            var intro = transform.Find("intro");
            nameTxt = intro.Find("nameTxt").GetComponent<Text>();
            introTxt = intro.Find("introTxt").GetComponent<Text>();
            introRect = intro.GetComponent<RectTransform>();
            face = intro.Find("face").GetComponent<Image>();
        }

        void Show()
        {
            // The listener outlives this component, so an instance whose engine object is gone
            // ignores the event.
            if (this == null) return;
            if (currData == managers.Proxies.dialog.currDialogSet) return;
            gameObject.SetActive(true);
            currData = managers.Proxies.dialog.currDialogSet;
            list = managers.data.DialogData.GetDialog(currData.data);
            index = 0;
            // The first line is displayed at once, without waiting for a blocker call.
            Next();
        }
        void Next()
        {
            if (list.Count <= index)
            {
                Close();
                return;
            }
            dialog = list[index];
            managers.Proxies.dialog.ShowDialog(dialog);
            // Each mode branch below sets both blocker flags. A mode outside DARK, NONE and ARROW
            // leaves the arrow and the flags as the previous line left them.
            blocker.mode = dialog.mode;
            if (dialog.mode == Dialog.DialogMode.DARK)
            {
                arrow.gameObject.SetActive(false);
                blocker.useAllow = true;
                blocker.useNoAllow = false;
            } //只是黑
            else if (dialog.mode == Dialog.DialogMode.NONE)
            {
                arrow.gameObject.SetActive(false);
                blocker.useNoAllow = true;
                blocker.useAllow = false;
               
            }  //放开控制
            else if (dialog.mode == Dialog.DialogMode.ARROW)
            {
                arrow.gameObject.SetActive(true);
                blocker.useAllow = false;
                blocker.useNoAllow = false;
                // arrow_pos is read as (x, y) for the anchored position, and arrow_rot as degrees
                // about z.
                arrow.anchoredPosition = new Vector2(dialog.arrow_pos[0], dialog.arrow_pos[1]);
                r.z = dialog.arrow_rot;
                arrow.localRotation = Quaternion.Euler(r);
                // hit_pos and hit_size give the blocker's rect as x, y, width, height.
                blocker.SetRect(dialog.hit_pos[0], dialog.hit_pos[1], dialog.hit_size[0], dialog.hit_size[1]);
            } //箭头
            // The text box is anchored at y 345 when top is set and at y -210 otherwise.
            introRect.anchoredPosition = new Vector2(0,dialog.top?345:-210);
            // A resid of "0" means the line is spoken by the player, so the player's portrait and
            // name are shown instead of the line's own.
            if (dialog.resid != "0")
            {
                face.sprite = managers.Proxies.res.GetRes(dialog.resid);
                nameTxt.text = dialog.name;
            }
            else
            {
                face.sprite = managers.Proxies.res.GetRes (managers.Proxies.player.vo.resid);
                nameTxt.text = managers.Proxies.player.vo.name;
            }
            introTxt.text = dialog.text;
            index++;
        }

        void Close()
        {
            // Clearing currData lets the same set be shown again later, since the guard in Show
            // compares against it.
            managers.Proxies.dialog.currDialogSet = null;
            currData = null;
            gameObject.SetActive(false);
        }
    }
}
