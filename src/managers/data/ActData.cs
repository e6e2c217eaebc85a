/*
 * Static store of activity config, filled by InitData and searched by id or type. Both lookups
 * throw if called before InitData, because act is still null.
 */
using System.Collections.Generic;
using static protobufdata.Param;
namespace managers.data
{
    public class ActData
    {
        /// <summary>
        /// 限时兑换
        /// </summary>
        public const int TYPE_1 = 1;

        /// <summary>
        /// 抽奖
        /// </summary>
        public const int TYPE_3 = 3;

        /// <summary>
        /// 单笔返利 2016.9.23 单笔充值返利，充值多少返利多少
        /// </summary>
        public const int TYPE_11 = 11;

        /// <summary>
        /// 充值返利 2016.9.23 充值满多少元宝返利多少元宝；
        /// </summary>
        public const int TYPE_12 = 12;

        public static List<Activity> act;

        /// <summary>
        /// Keeps the given list by reference rather than copying it, so later changes to that list
        /// are visible here.
        /// </summary>
        public static void InitData(List<Activity> activity)
        {
            act = activity;
        }

        /// <summary>
        /// Linear scan that returns the first activity with the id, or null.
        /// </summary>
        public static Activity GetAct(int id)
        {
            for (int i = 0; i < act.Count; i++)
            {
                Activity a = act[i];
                if (a.id == id)
                {
                    return a;
                }
            }
            return null;
        }

        /// <summary>
        /// Always returns a new list, which is empty when no activity has the type.
        /// </summary>
        public static List<Activity> GetActByType(int type)
        {
            List<Activity> list = new List<Activity>();
            for (int i = 0; i < act.Count; i++)
            {
                Activity a = act[i];
                if (a.type == type)
                {
                    list.Add(a);
                }
            }
            return list;
        }
    }
}
