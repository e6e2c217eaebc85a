/*
 * Keeps the dungeon, dungeon-tab and NPC name tables. InitData sorts the tab list by its order
 * field in place, so the caller's list is reordered too. Getters return the first match by id or
 * null.
 */
namespace managers.data {
    using System.Collections.Generic;
    using static protobufdata.Param;
    using System.Linq;
    

public class FubenData {

	private static List<Name> npcName;

	public static List<FubenTab> fubenTab;

	public static List<Fuben> fuben;

	public FubenData() {
	}

	public static void InitData(List<Fuben> fuben, List<FubenTab> fubenTab, List<Name> npcName) {
		FubenData.fuben = fuben;
		FubenData.fubenTab = fubenTab;
		// List.Sort is not stable, so tabs with equal order values may end up in any relative
		// order.
		FubenData.fubenTab.Sort(delegate(FubenTab x, FubenTab y){
			return x.order.CompareTo(y.order);		
        });
		FubenData.npcName = npcName;
	}
		
	public static Fuben GetFuben(int id) {
		return fuben.FirstOrDefault(delegate(Fuben fb) {
			return fb.id == id;
		});
	}

	public static Name GetNpcName(int id) {
		for (int i = 0; i < npcName.Count; i++) {
			Name fb = npcName[i];
			if (fb.id == id) {
				return fb;
			}
		}
		return null;
	}
		 
	/// <summary>
	/// Gives the boss position within a repeating cycle whose length is the largest pass_boss num.
	/// With a cycle of 3, passNum 7 gives 1 and passNum 6 gives 3 rather than 0. A passNum of 0 or
	/// below gives 0, and an empty pass_boss makes Max throw.
	/// </summary>
	public static int GetFubenBossNum(Fuben fuben, int passNum) {
		int bossNum = 0;
		if (passNum > 0){
			int bossIntervalTotal = fuben.pass_boss.Select(delegate(Fuben.Boss passBoss){
				return passBoss.num;
            }).Max();
			// A cycle length of 0 leaves bossNum at 0, and the check below then assigns 0 again.
			if (bossIntervalTotal > 0) {
                bossNum = passNum % bossIntervalTotal;
			}
			//整除情况
			if (bossNum == 0 && passNum >= bossIntervalTotal){
				bossNum = bossIntervalTotal;
			}
		}
		return bossNum;
	}
}
}
