/*
 * An Event subclass that carries an index and an isExpand flag. It also defines string names for
 * mouse, expand and selection event types.
 */
using com.jallevia.events;


namespace component.events
{
    public class ComponentEvent : Event
    {
        public bool isExpand;
        public int index;

        public ComponentEvent(string type) : base(type) { }

        /// <summary>
        /// These type names are static fields rather than constants, so they can be reassigned at
        /// runtime.
        /// </summary>
        public static string ON_MOUSE_DOWN = "on_mouse_down";
        public static string ON_MOUSE_UP = "on_mouse_up";
        public static string ON_MOUSE_ENTER = "on_mouse_enter";
        public static string ON_MOUSE_EXIT = "on_mouse_exit";
        public static string EXPAND = "EXPAND";
        public static string SELECTED = "SELECTED";

    }
}
