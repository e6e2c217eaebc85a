/*
 * Sorts name rows into four public static word lists, chosen by each row's name key. A list whose
 * key never appears stays null.
 */
namespace managers.data {
    using System.Collections.Generic;
    using static protobufdata.Param;
		 

    public class RoleNameData {

        public static List<string> male1st;

        public static List<string> male2nds;

        public static List<string> female1st;

        public static List<string> female2nds;

        public RoleNameData() {
        }
		
		public static void InitData(List<RoleNames> data) {
            for (int i = 0; i < data.Count; i++) {
                RoleNames item = data[i];
				if (item.name == "male1st") {
					male1st = item.value;
                } else if (item.name == "male2nds") {
					male2nds = item.value;
                } else if (item.name == "female1st") {
					female1st = item.value;
                } else {
					female2nds = item.value;
				}
			}
        }
    }
}
