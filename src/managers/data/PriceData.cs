/*
 * Converts a money amount to tongbao by dividing by the rate from VariableData and rounding up, so
 * 250 at a rate of 100 gives 3.
 */
namespace managers.data {
	using UnityEngine;

	public class PriceData {

        public PriceData() {
        }


		public static int GetTongbaoByMoney(long money){
			return (int)Mathf.Ceil((float)money / (float)VariableData.GetTongbaoMoney());
        }
    }
}
