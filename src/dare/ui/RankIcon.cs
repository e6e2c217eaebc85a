/*
 * Shows a rank either as one of three sprites, for ranks 1 to 3, or as plain number text for any
 * other value, switching between an Image on the item's own transform and a separate Text.
 * ShowRank records which of the two is in use so that SetActive can restore it after the item has
 * been hidden.
 */
using managers;
using UnityEngine;
using UnityEngine.UI;
using uihandler;
namespace dare.ui {
    public class RankIcon : UIItem {
        private Image img;
        private Text txt;
        private bool iconShow;
        public RankIcon(Transform icon, Transform txtT):base(icon) {
            img = transform.GetComponent<Image>();
            txt = txtT.GetComponent<Text>();
        }

        public void ShowRank(int rank) {
            // Zero and negative ranks also take the text branch, so a rank of 0 prints "0".
            if (rank > 0 && rank <= 3) {
                iconShow = true;
                img.gameObject.SetActive(true);
                txt.gameObject.SetActive(false);
                string name;
                switch (rank) {
                    case 1:
                        name = "按钮_44";
                        break;
                    case 2:
                        name = "按钮_45";
                        break;
                    default:
                        name = "按钮_46";
                        break;
                }
                img.sprite = Proxies.res.LoadSprite("UI/lang/按钮", name);
            } else {
                iconShow = false;
                img.gameObject.SetActive(false);
                txt.gameObject.SetActive(true);
                txt.text = rank.ToString();
            }
        }
        /// <summary>
        /// Hiding turns both children off, and showing turns on only the one ShowRank last chose.
        /// Before any ShowRank call iconShow is false, so showing the item displays the text.
        /// </summary>
        public override void SetActive(bool bl) {
            base.SetActive(bl);
            if (!bl) {
                img.gameObject.SetActive(false);
                txt.gameObject.SetActive(false);
            } else {
                img.gameObject.SetActive(iconShow);
                txt.gameObject.SetActive(!iconShow);
            }
        }
    }
}
