/*
 * A Unity component that forwards destroy, application quit and RectTransform size-change messages
 * to its dispatcher as MonoEvent names. MonoObject.UpdateGameObject sets the dispatcher, and the
 * null checks let the component run without one. The per-frame UPDATE inherited from
 * MonoFrameObject is dispatched on the component itself, not on dispatcher.
 */
using framework.gui.events;

namespace framework.gui
{
    public class MonoEventObject : MonoFrameObject
    {

        public MonoEventObject()
        {
        }

        void OnDestroy()
        {
            if (dispatcher != null)
            {
                dispatcher.Dispatch(MonoEvent.DESTROY);
            }
        }

        void OnApplicationQuit()
        {
            if (dispatcher != null)
            {
                dispatcher.Dispatch(MonoEvent.APPLICATION_QUIT);
            }
        }

        void OnRectTransformDimensionsChange()
        {
            if (dispatcher != null)
            {
                dispatcher.Dispatch(MonoEvent.ON_RECTTRANSFORM_DIMENSIONS_CHANGE);
            }
        }
    }
}
