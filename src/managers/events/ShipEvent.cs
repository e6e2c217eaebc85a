/*
 * Event subclass with three type names, for a ship added, a ship property update and a ship
 * change; it carries no payload.
 */
namespace managers.events {
	using com.jallevia.events;

    using messages.down;

	public class ShipEvent : Event {

        public const string SHIP_ADDED = "船只增加了";


		public const string SHIP_PROP_UPDATE = "船只属性变化";



		/// <summary>
		/// 船只更新
		/// </summary>
        public const string SHIP_CHANGE = "船只更新变化";

		public ShipEvent(string type) : base(type) {
		}

	}
}
