/*
 * Dispatches MonoEvent.UPDATE from itself once per Unity frame, giving listeners a per-frame tick.
 */
using framework.gui.events;
using framework.utils;

namespace framework.gui
{
    public class MonoFrameObject : MonoEventDispatcher
    {
        public MonoFrameObject()
        {

        }

        void Update()
        {
            this.Dispatch(MonoEvent.UPDATE);
        }
    }
}
