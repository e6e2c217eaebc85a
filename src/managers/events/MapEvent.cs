/*
 * Event subclass with two type names, for going to a city and for a position change; it adds no
 * payload.
 */
namespace managers.events {

    using com.jallevia.events;

    public class MapEvent : Event {
		
		public const string GO_CITY = "go_city";

		public const string POS_CHANGE = "pos_change";

		public MapEvent(string type) : base(type) {
		}

	}
}
