/*
 * Keeps the item, strengthening and refining tables. InitData also indexes items by id in a
 * dictionary, so GetItem is a direct lookup while the level getters scan their lists.
 * IsTopStrength combines an item's current level with the refining table to decide whether another
 * level exists for that item's quality.
 */
namespace managers.data {
    using System.Collections.Generic;
    using static protobufdata.Param;
    using System.Linq;

    public class ItemData {
		 
        /// <summary>
		/// 物品单
        /// </summary>
        public static List<Item> itemList;

        private static Dictionary<int, Item> itemsnDict;

        /// <summary>
        /// 精炼
        /// </summary>
        private static List<Supgrade> supgrade;

        /// <summary>
        /// 强化
        /// </summary>
        private static List<Strengthen> strengthen;

        public ItemData() {
        }

        public static void InitData(List<Item> items, List<Strengthen> strengthens, List<Supgrade> supgrades) {
			itemList = items;
			// When rows share an id, each overwrites the earlier one, so the last row for that id
			// wins.
			itemsnDict = new Dictionary<int, Item>(itemList.Count);
			foreach (Item item in itemList)	{
				itemsnDict[item.id] = item;
			}
            strengthen = strengthens;
            supgrade = supgrades;
        }
		
		public static Item GetItem(int itemsn)	{
			// Unlike the other getters, this throws KeyNotFoundException for an unknown id instead
			// of returning null.
			return itemsnDict[itemsn];
		}


        public static Strengthen GetStrengthen(int level)  {
            return strengthen.FirstOrDefault(delegate(Strengthen streng) {
                return streng.slevel == level;
            });
        }
		
		public static Supgrade GetSupgrade(int level)  {
			return supgrade.FirstOrDefault(delegate(Supgrade sup) {
				return sup.slevel == level;
			});
		}

        /// <summary>
        /// 是否已经满级
        /// </summary>
        public static bool IsTopStrength(messages.down.UpdateItem item) {
            // For an item at slevel 3, the refining row for level 4 decides. No such row, or a row
            // whose quality list lacks the item's quality, counts as maxed.
            Supgrade next = GetSupgrade(item.strength.slevel + 1);
            return next == null || !next.quality.Contains(item.data.quality);
        }

    }
}
