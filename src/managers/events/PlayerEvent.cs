/*
 * Event subclass that names player state changes, from currencies and level to zone, VIP and
 * reward status, and carries level data for level changes.
 */
namespace managers.events {
    using com.jallevia.events;

    using messages.down;

    public class PlayerEvent : Event {

        public const string MONEY_CHANGE = "MONEY_CHANGE";

        public const string SHELL_CHANGE = "SHELL_CHANGE";
        
        public const string HONOR_CHANGE = "HONOR_CHANGE";

        public const string TONGBAO_CHANGE = "TONGBAO_CHANGE";
        
        public const string FEIQIAN_CHANGE = "FEIQIAN_CHANGE";

        public const string LEVEL_CHANGE = "LEVEL_CHANGE";

        /// <summary>
        /// lastLv and currLv hold the before and after levels for LEVEL_CHANGE; the constructor
        /// leaves both at 0.
        /// </summary>
        public int lastLv;

        public int currLv;

        public const string ZONE_CHANGE = "ZONE_CHANGE";
		
		/// <summary>
		/// From here on, the names are static fields rather than const, so they can be reassigned
		/// and cannot serve as switch case labels.
		/// </summary>
		public static string SNUM_CHANGE = "SNUM_CHANGE";

		public static string UPDATE_ASSETS = "UPDATE_ASSETS";
		
		public static string VIP_CHANGE = "VIP_CHANGE";

		public static string FIRST_RECHARGE_CHANGE = "首充状态改变";
		
		public static string CAMP_PROFIT_UPDATE = "贸易战更新";
		
		public static string DARE_AWARD_CHANGE = "排名战奖励领取";

        public PlayerEvent(string type) : base(type) {
        }

    }
}
