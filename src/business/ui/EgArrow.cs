/*
 * Three-state trend arrow: ShowDiff shows exactly one of the up, n and down children by the sign
 * of diff, e.g. 3 shows up, 0 shows n and -2 shows down.
 */
using UnityEngine;

namespace business.ui
{
    public class EgArrow : uihandler.UIItem
    {
        Transform up;
        Transform n;
        Transform down;


        public EgArrow(Transform transformV)
            : base(transformV)
        {
            up = Find("up");
            n = Find("n");
            down = Find("down");

        }
        public void ShowDiff(int diff)
        {
            up.gameObject.SetActive(diff > 0);
            n.gameObject.SetActive(diff == 0);
            down.gameObject.SetActive(diff < 0);
        }

    }

}
