/*
 * Two string event names, one for showing a dialogue set and one for a single line; the class
 * carries no data.
 */
namespace managers.events {

    public class DialogEvent {


        public const string SHOW_DIALOG_SET = "显示台词组";

        public const string SHOW_DIALOG = "显示台词";

    }
}
