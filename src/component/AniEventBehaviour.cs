/*
 * Exposes End, which dispatches the END event to listeners such as AniEventAutoDispose.
 */
using framework.utils;

namespace component
{
    public class AniEventBehaviour : MonoEventDispatcher
    {
        public const string END = "END";

        public void End()
        {
            Dispatch(END);
        }
    }
}
