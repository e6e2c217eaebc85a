/*
 * A full-screen click catcher behind the open panels. Panel adds itself on enable and removes
 * itself on disable. A click is handed to the most recently added panel that is still active.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
namespace framework.gui
{
    public class PanelBlock : MonoBehaviour,IPointerClickHandler
    {
        List<Panel> list = new List<Panel>();

        void Awake()
        {
            RectTransform rect = gameObject.GetComponent<RectTransform>();
            // Always 1920x1080 at the parent's origin, whatever the screen size.
            rect.sizeDelta = new Vector2(1920, 1080);
            rect.localPosition = new Vector3(0, 0, 0);
            rect.localScale = new Vector3(1, 1, 1);
            this.gameObject.transform.SetAsFirstSibling();
        }


        public void OnPointerClick(PointerEventData eventData)
        {
             var last = list.Count;
            for (int i = last - 1; i >= 0; i--)
            {
                Panel p = list[i];
                // Walks from the end, so inactive panels are skipped and only one panel receives
                // the click.
                if (p.gameObject.activeSelf)
                {
                    p.ClickBlock();
                    break;
                }
            }
        }

        public void Add(Panel panel)
        {
            list.Add(panel);
            gameObject.SetActive(true);
            // The blocker moves to the end of its siblings, then the panel moves after it, so the
            // panel renders above the blocker.
            gameObject.transform.SetAsLastSibling();
            panel.transform.SetAsLastSibling();


        }

        public void Remove(Panel panel)
        {
            list.Remove(panel);
            // The blocker hides once no panel is registered.
            if (list.Count == 0)
            {
                gameObject.SetActive(false);

            }
        }
    }



}
