/*
 * Static lookup tables for three record lists handed over once through InitData. Each getter scans
 * its list and returns the first match, or null when none matches.
 */
namespace managers.data {
	using static protobufdata.Param;
    using System.Collections.Generic;
    using System.Linq;

public class CaptainData {
		
    private static List<Commando> commandoList;

		private static List<Upstar> upstarList;

		private static List<Excite> exciteList;

	public CaptainData() {
	}
		
	/// <summary>
	/// Must run before any getter, since the lists stay null until then and a lookup would throw.
	/// </summary>
	public static void InitData(List<Commando> commandoList, List<Upstar> upstar, List<Excite> excite) {
		CaptainData.commandoList = commandoList;
        upstarList = upstar;
		exciteList = excite;
	}
		
	public static Commando GetCommando(int id) {
		return commandoList.FirstOrDefault(delegate(Commando commando) {
			return commando.id == id;
        });
    }

	public static Excite GetExcite(int num) {
		return exciteList.FirstOrDefault(delegate(Excite excite){
			// Matches when num lies inside the inclusive range num[0]..num[1]. For a row with num
			// {10, 20}, inputs 10 and 20 both match and 21 does not.
			return excite.num [0] <= num && !(excite.num [1] < num);
        });
    }

	public static Upstar GetUpStar(int quality)  {
		return upstarList.FirstOrDefault(delegate(Upstar star) {
			return star.quality == quality;
		});
	}

}
}
