namespace managers.constant
{
    /// <summary>
    /// 决斗中的角色类型
    /// </summary>
    public class FooType
    {
        /// <summary>
        /// 和npc决斗
        /// </summary>
        public static int TYPE_NPC = 1;
    }
}
