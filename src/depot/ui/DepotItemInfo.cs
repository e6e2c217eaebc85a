/*
 * Detail view for one item, made of an icon, a name text and an ItemContent block found under
 * "view/content" of the given transform. Show fills and shows all three parts together, and Close
 * hides them together.
 */
using framework.utils;
using messages;
using messages.down;
using UnityEngine;
using uihandler;
using UnityEngine.UI;
namespace depot.ui {
    public class DepotItemInfo {
        private Text txt;
        Icon icon;
        uihandler.tips.ItemContent content;
        public UpdateItem item;
        public DepotItemInfo(Transform transform,Transform iconT,Transform txtT, Transform faceGroup) {
            icon = new Icon(iconT,100,100,null,faceGroup);
            txt = txtT.GetComponent<Text>();
            content = new uihandler.tips.ItemContent(transform.Find("view/content"));
        }

        public void Show(UpdateItem item) {
            this.item = item;
            content.gameObject.SetActive(true);
            txt.gameObject.SetActive(true);
            icon.SetActive(true);
            txt.text = ProtobufUtils.GetName(item, true);
            icon.ShowData(item);
            content.ShowContent(item);
        }
        /// <summary>
        /// Hides the parts but leaves item set, so the field still holds the last entry shown.
        /// </summary>
        public void Close() {
            content.gameObject.SetActive(false);
            txt.gameObject.SetActive(false);
            icon.SetActive(false);
        }
    }
}
