/*
 * Event type for warehouse and card-bag item changes. The const strings are its type names, and
 * item holds the updated items sent with it.
 */
namespace managers.events {

    using com.jallevia.events;

    using System.Collections.Generic;

    using managers.data;

    using messages.down;

    public class ItemEvent : Event {
        
        public const string ITEM_CHANGE = "仓库道具改变";

        /// <summary>
        /// Set by whoever raises the event; the constructor only passes the type to the base Event.
        /// </summary>
        public bool isNewAdd;

        public const string ITEM_ADD = "仓库道具增加";

        /// <summary>
        /// 减少
        /// </summary>
        public const string ITEM_RMOVE = "仓库道具减少";
		
		 

        public List<UpdateItem> item;

        /// <summary>
        /// 卡袋发生变化
        /// </summary>
        public const string TREASURE_CHANGE = "卡袋道具改变";

        public ItemEvent(string type) : base(type) {
        }
    }
}
