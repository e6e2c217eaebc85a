/*
 * Stores dialogue lines, dialogue sets and button rows. InitData also groups the sets by their
 * type field into dialogsetDict for per-type access. Id lookups scan the flat lists and return
 * null when nothing matches. The EVENT_TYPE constants are plain numbers 1 to 11 and are not read
 * inside this class.
 */
namespace managers.data {
    using System.Collections.Generic;
    using static protobufdata.Param;
		 

    public class DialogData {
		private static List<Dialogset> dialogset;
        private static List<Btn> btn;

        public const int EVENT_TYPE_1 = 1;

        public const int EVENT_TYPE_2 = 2;

        public const int EVENT_TYPE_3 = 3;

        public const int EVENT_TYPE_4 = 4;

        public const int EVENT_TYPE_5 = 5;

        public const int EVENT_TYPE_6 = 6;

        public const int EVENT_TYPE_7 = 7;
		
		public const int EVENT_TYPE_8 = 8;
		
		public const int EVENT_TYPE_9 = 9;
		
		public const int EVENT_TYPE_10 = 10;
		
		public const int EVENT_TYPE_11 = 11;

		public static Dictionary<int, List<Dialogset>> dialogsetDict;
		private static List<Dialog> dialog;
		
        public DialogData() {
        }

        public static void InitData(List<Dialog> dialog, List<Dialogset> dialogset, List<Btn> btn) {
			//台词
			DialogData.dialog = dialog;
			//台词储存
			DialogData.dialogset = dialogset;
            //按钮储存
			DialogData.btn = btn;
            
            // Rebuilt on every InitData call, so earlier groups are dropped; within a group, sets
            // keep their order from the input list.
            dialogsetDict = new Dictionary<int, List<Dialogset>>();
			for (int i = 0; i < dialogset.Count; i++) {
				Dialogset dset = dialogset[i];
				if (!dialogsetDict.ContainsKey(dset.type)) {
					dialogsetDict[dset.type] = new List<Dialogset>();
				}
				dialogsetDict[dset.type].Add(dset);
			}
			// Trims each group's spare capacity once grouping is finished; the list contents are
			// unchanged.
			foreach (List<Dialogset> l in dialogsetDict.Values) {
				l.Capacity = l.Count;
			}
        }

		public static Dialogset GetDialogSet(int id) {
			for (int i = 0; i < dialogset.Count; i++) {
				Dialogset dset  = dialogset[i];
				if (dset.id == id) {
					return dset;
				}
			}
			return null;
		}
		
        /// <param name="data">ids</param>
        public static List<Dialog> GetDialog(List<int> data) {
            // Output order follows the requested ids, not the table: for ids {5, 2}, the lines
            // with id 5 come first. An id with no line is skipped, a repeated id adds its lines
            // again, and several lines sharing one id are all added.
            List<Dialog> result = new List<Dialog>(data.Count);
			foreach (int id in data){
				foreach (Dialog d in dialog){
					if (d.id == id){
						result.Add(d);
					}
				}
			}
            return result;
        }
		
		public static Btn GetBtn(int btnId) {
			for (int i = 0; i < btn.Count; i++) {
				Btn b  = btn[i];
				// Compares against the row's btn field, not an id field.
				if (b.btn == btnId) {
					return b;
				}
			}
			return null;
		}
    }
}
