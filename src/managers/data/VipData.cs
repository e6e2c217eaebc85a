/*
 * Keeps the VIP table and finds a row by VIP level or by exact treasure amount, returning null
 * when no row matches.
 */
namespace managers.data {
	using System.Collections.Generic;
	using static protobufdata.Param;
	using System.Linq;


    public class VipData {

        public static List<Vip> vipList;

        public VipData() {
        }

        public static void InitData(List<Vip> vip) {
            vipList = vip;
        }

        public static Vip GetDataByVipLevel(int vipLv) {
            return vipList.FirstOrDefault(delegate(Vip vip){
                return vip.level == vipLv;
            });
        }
		
		/// <summary>
		/// Needs an exact match on treasure, so an amount that falls between two rows' values finds
		/// nothing.
		/// </summary>
		public static Vip GetVipByTreasureNum(int num) {
			return vipList.FirstOrDefault(delegate(Vip vip) {
				return vip.treasure == num;
			});
		}
    }
}
