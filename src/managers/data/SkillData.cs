/*
 * Keeps the kungfu skill table and finds a skill by id, returning null when none matches. The
 * KUNGFU_TYPE constants name thirteen type codes.
 */
namespace managers.data {
    using System.Collections.Generic;
    using static protobufdata.Param;
    using System.Linq;


public class SkillData {
        /// <summary>
        /// The codes run consecutively from 1 to 13 with no gaps; none is read inside this class.
        /// </summary>
        public const int KUNGFU_TYPE_DIRECT_DAMAGE = 1;
        public const int KUNGFU_TYPE_OBJ_LIFE_DAMAGE = 2;
        public const int KUNGFU_TYPE_RESTORE = 3;
        public const int KUNGFU_TYPE_HIT = 4;
        public const int KUNGFU_TYPE_HIT_MULTI = 5;
        public const int KUNGFU_TYPE_SHIELD = 6;
        public const int KUNGFU_TYPE_BUY = 7;
        public const int KUNGFU_TYPE_SELL = 8;
        public const int KUNGFU_TYPE_SCATTER = 9;
        public const int KUNGFU_TYPE_TAUNT = 10;
        public const int KUNGFU_TYPE_COUNTER = 11;
        public const int KUNGFU_TYPE_COMBO = 12;
        public const int KUNGFU_TYPE_CARGO = 13;

        public static List<Kungfu> skillList;
		
	public SkillData() {
	}
		
	public static void InitData(List<Kungfu> kungfu) {
		skillList = kungfu;
	}
		
	public static Kungfu GetSkill(int id) {
        // Must follow InitData; before that, skillList is null and this lookup throws.
        return skillList.FirstOrDefault(skill => skill.id == id);

				}

	}
}
