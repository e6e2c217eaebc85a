/*
 * Prefab names for fight effects and UI. FightPool loads each one from View/Fight/Prefabs/ plus
 * the name and also uses the name as its pool key, so every value must match a prefab file name.
 */
namespace fight.effect
{
    public class FightEftName
    {
        public const string NORMAL_BEATEN = "被打普通";//被打普通
        public const string CRIT_BEATEN = "被打暴击";//被打暴击
        public const string MISS_BEAT = "被打闪避";//被打闪避
        public const string FIRE = "开火";//开火
        public const string CF = "嘲讽";//嘲讽
        public const string ZL = "治疗";//治疗
        /// <summary>
        /// This one is loaded through FightPool.GetPrefab, so it is not pooled.
        /// </summary>
        public const string CAPTAIN_UI = "captainName";//船长UI
        public const string SKILL_UI = "skillUI";//技能UI
        public const string SKILL_NAME = "skillName";//技能名字
        public const string NORMAL_DAMAGE = "普通伤害字";//普通伤害数字
        public const string CRIT_DAMAGE = "暴击字";//暴击数字
        public const string LIFE = "回血字";//回血数字
        public const string CRIT = "暴击";//暴击动作
        public const string MISS = "闪避";//闪避动作
        public const string BALL = "炮弹";//炮弹运行
        public const string SHIELD = "光罩";////光罩
    }
}
