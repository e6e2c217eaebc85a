/*
 * Event names. FightAtk listens for the three Fire_ names on each Ball, and FightShip dispatches
 * Fire_Ready and Suffer_Ready, which FightEffect waits on.
 */
using fight.model;
using framework.utils;
using managers;
using map.model;
using messages.down;
using utils;

namespace fight.model
{
    /// <summary>
    /// 战斗特效事件
    /// </summary>
    public class FighEffectEvent
    {
        public const string Fire_Begin = "开火动画第一下命中";
        public const string Fire_Hit = "开火动画击中";
        public const string Fire_Done = "开火动画完成";
        
        public const string Fire_Ready = "准备好开打了";
        public const string Suffer_Ready = "准备好挨打了";
    }
}
