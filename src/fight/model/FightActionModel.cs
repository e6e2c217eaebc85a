/*
 * Walks a list of actions one at a time and exposes the current one as currAct.
 */
using System.Collections.Generic;
using framework.utils;
using map.model;
using managers;
using messages.down;
using utils;

namespace fight.model
{
    public class FightActionModel
    {
        List<Act> actionlist;
        int actIdx;
        public Act currAct;

        public void SetAction(List<Act> actionlist)
        {
            this.actionlist = actionlist;
            actIdx = 0;
            // The list must hold at least one entry, or indexing 0 throws.
            this.currAct = actionlist[actIdx];
        }

        public void NextAct()
        {
            actIdx++;
            if (actionlist.Count > actIdx)
            {
                this.currAct = actionlist[actIdx];
            }
            else
            {
                // Past the end, currAct becomes null, which marks that no actions remain.
                currAct = null;
            }
        }
    }
}
