/*
 * Keeps the level table set by InitData and looks up a level row, or just its honor value, by
 * level number with a linear scan.
 */
namespace managers.data {
    using System.Collections.Generic;
    using static protobufdata.Param;
    using System.Linq;
    using UnityEngine;


    public class LvData {

        private static List<Level> levelList;


        public LvData() {
        }

        public static void InitData(List<Level> level) {
            levelList = level;
        }

        public static int GetHonorByLv(int lv) {
            // Returns 0 when no row has this level, since FirstOrDefault over ints yields 0; a
            // level whose honor really is 0 looks the same.
            return
                levelList
                    .Where(delegate(Level level) {
                        return level.level == lv;
                    })
                    .Select(delegate(Level level) {
                        return level.honor;
                    })
                    .FirstOrDefault();
        }

        public static Level GetLevelByLv(int lv) {
            return levelList.FirstOrDefault(delegate(Level level) {
                return level.level == lv;
            });
        }
    }
}
