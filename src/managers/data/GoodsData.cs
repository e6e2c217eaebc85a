/*
 * Keeps the goods table set by InitData and finds a goods row by id with a linear scan, returning
 * null when no row matches.
 */
namespace managers.data {
	using System.Collections.Generic;
	using static protobufdata.Param;
    using System.Linq;
    

    public class GoodsData {

        public static List<Goods> goodsList;

        public GoodsData() {
        }

        public static void InitData(List<Goods> goods) {
            goodsList = goods;
        }
		
		public static Goods GetGoodsById(int goodsid) {
            return goodsList.FirstOrDefault(delegate(Goods goods) {
                return goods.id == goodsid;
            });
		}

    }
}
