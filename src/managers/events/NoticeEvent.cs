/*
 * Event subclass for chat and general announcements. notice carries the text, and the constructor
 * only sets the type.
 */
namespace managers.events {

    using com.jallevia.events;

    public class NoticeEvent : Event {
		
		public const string CHAT_NOTICE = "聊天公告";

		public const string NOTICE = "公告";

		public string notice;

        public NoticeEvent(string type) : base(type) {
        }
    }
}
