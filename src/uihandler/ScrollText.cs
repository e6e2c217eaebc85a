/*
 * Wraps the Text at view/content/txt under the given transform; SetText replaces its contents and
 * AddText appends to them.
 */
using UnityEngine;
using UnityEngine.UI;
using component;
using com.xun.events;
using framework.utils;

using framework.gui;
using framework.gui.events;

namespace uihandler {
    public class ScrollText : UIItem {

        private readonly Text txt;
        public ScrollText(Transform v):base(v) {
            this.txt=GetChild<Text>("view/content/txt");
        }
        public void SetText(string v) {
            this.txt.text=v;
        }

        public void AddText(string v) {
            this.txt.text+=v;
        }
    }
}
