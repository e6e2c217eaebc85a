/*
 * Tracks unread mail counts on the player data and turns system mail codes into display text. Init
 * must be called before server MailUpdate pushes are handled. Each push copies both counts onto
 * Proxies.player.vo and dispatches MAIL_UPDATE then MAIL_UNREAD_UPDATE. ChangeUnRead sets the
 * counts locally and dispatches only the unread event. GetTitle and GetContent switch on the
 * mail's doc code: 0 returns the given text unchanged, 1 to 8 build fixed or formatted text from
 * the mail's fields, and any other code gives a placeholder.
 */
using System;
using framework.service;
using framework.mvc;
using com.jallevia.events;
using service.events;
using messages;
using messages.down;
using com.jallevia;
using System.Text;
using managers.constant;
using static protobufdata.Param;
using managers.data;
using utils;
using framework.utils;
using uihandler;
using framwork.cc;

namespace managers
{
    public class MailProxy : Model
    {
        public const string MAIL_UNREAD_UPDATE = "更新提示未读邮件";
        public const string MAIL_UPDATE = "更新邮件状态";//邮件列表返回了

        public MailProxy()
        {

        }

        public void Init()
        {
            // Without this registration, MailUpdate pushes are not handled here.
            conn.AddEventListener(CMD.MailUpdate, UpdateMail);
        }

        private void UpdateMail(Event e)
        {
            RecvEvent recv = e as RecvEvent;
            // The event's param must be a MailUpdate; with any other type msg is null and the next
            // line throws.
            MailUpdate msg = recv.param as MailUpdate;
            Proxies.player.vo.roleUnread = msg.roleUnread;
            Proxies.player.vo.sysUnread = msg.sysUnread;
            // Both events fire on every push, the list event first.
            Dispatch(MAIL_UPDATE);
            Dispatch(MAIL_UNREAD_UPDATE);
        }

        /// <summary>
        /// 更新未读邮件
        /// </summary>
        /// <param name="sys"></param>
        /// <param name="role"></param>
        public void ChangeUnRead(int sys, int role)
        {
            // Arguments come as (sys, role); no server request is made, only the local counts and
            // the unread event.
            Proxies.player.vo.roleUnread = role;
            Proxies.player.vo.sysUnread = sys;

            Dispatch(MAIL_UNREAD_UPDATE);
        }

        /// <summary>
        /// 获取系统邮件标题
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public string GetTitle(int doc, string text)
        {
            switch (doc)
            {
                case 0:
                    return text;
                case 1:
                    return C.c("仓库空间不足");
                case 2:
                    return C.c("贸易战奖励");
                case 3:
                    return C.c("贸易战惜败");
                case 4:
                    return C.c("每日返利");
                case 5:
                    return C.c("公海PK战斗失败");
                case 6:
                    return C.c("排名战名次下降");
                case 7:
                    return C.c("公海BOSS击杀奖励");
                case 8:
                    return C.c("公海BOSS赏金");
                // Codes outside 0 to 8 give the fixed placeholder text.
                default:
                    return "未知";
            }
        }

        /// <summary>
        /// 获取系统邮件内容
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public string GetContent(int doc, string content, ReadMail.Param data, ReadMail info)
        {
            string campName = string.Empty;
            // The camp name is looked up only for a positive campid, so codes 2 and 3 otherwise
            // show an empty name; code 6 looks it up directly.
            if (data.campid > 0)
                campName = CampType.GetCampName(data.campid);
            switch (doc)
            {
                case 0:
                    return content;
                case 1:
                    return C.c("你的仓库空间不足，道具没有正常进入仓库中。请确保仓库空间足够后，领取附件中的道具，进入仓库。");
                case 2:
                    // num fills the day's profit and num2 the rank.
                    return string.Format(C.c("你今天获利{0}，排名第{1}，为{2}势力在贸易战中的胜利立下不可磨灭的功勋！你获得了贸易战奖励，请查收附件！"), data.num, data.num2, campName);
                case 3:
                    return string.Format(C.c("你今天获利{0}，排名第{1}，虽然{2}势力在贸易战中失败，但你的表现为大家带来了胜利的希望！你获得了贸易战奖励，请查收附件！"), data.num, data.num2, campName);
                case 4:

                    string str = string.Empty;
                    // Builds one line per ext entry, each ending in \n\r; an empty ext list gives
                    // an empty string.
                    for (int i = 0; i < data.ext.Count; i++ )
                    {
                        messages.down.SIdNumNum idNumNum = data.ext[i];
                        // id, num and num2 fill the purchase, the rebate amount and the days left.
                        str += string.Format(C.c("你购买的{0}返利{1}金币，剩余{2}天"), idNumNum.id, idNumNum.num, idNumNum.num2);
                        str += "\n\r";
                    }

                    return str;
                case 5:

                    str = C.c("{0}你在和{1}的战斗中失败！");

                    // time is multiplied by 1000 as a long, so large values do not overflow int
                    // before the conversion.
                    DateTime date = TimeFormatter.ConvertIntDateTime(data.time * 1000L);

                    // The date plus \n\r fills the first slot and the other role's name fills the
                    // second.
                    str = string.Format(str, date.ToString("yyyy-MM-dd HH:mm:ss") + "\n\r", DisStyle.GetRoleName(data.rolename));
                    // A line about what was taken is added only when goods or items were taken.
                    // Example: items only gives the item text, goods only the goods text, and both
                    // give "items,goods".
                    if (data.goodslist.Count > 0 || data.itemlist.Count > 0)
                    {
                        string itemStr = NoticeProxy.GetItemList(data.itemlist);
                        if (data.goodslist.Count > 0)
                        {
                            string moneyStr = NoticeProxy.GetGoodses(data.goodslist);
                            if (data.itemlist.Count > 0)
                            {
                                itemStr = itemStr + "," + moneyStr;
                            }
                            else
                            {
                                itemStr = moneyStr;
                            }
                        }

                        str += string.Format(C.c("{0}抢走了{1}!"), DisStyle.GetRoleName(data.rolename), itemStr);
                    }
                    return str;
                case 6:
                    date = TimeFormatter.ConvertIntDateTime(data.time * 1000L);
                    // The slots take the date, the camp name of campid, the role name, and num as
                    // the new rank.
                    str = string.Format(C.c("{0} ({1}){2}在排名战中战胜了你,你现在是第{3}名!"), date.ToString("yyyy-MM-dd HH:mm:ss"), CampType.GetCampName(data.campid), DisStyle.GetRoleName(data.rolename), data.num);
                    return str;
                case 7:

                    protobufdata.Param.Activity act = ActData.GetAct(data.id);
                    // An unknown activity id yields an empty string.
                    if (act == null)
                        return string.Empty;

                    // The same data.id drives both the activity and the NPC lookup, and num2 is
                    // placed after the boss name.
                    string bossName = FubenData.GetNpcName(data.id).name;
                    bossName = string.Format(C.c("{0}{1}世"), bossName, data.num2);

                    StringBuilder sb = new StringBuilder();
                    sb.Append(string.Format(C.c("你在{0}的活动中击杀了公海BOSS-{1}!"), act.name, bossName));
                    sb.Append("\n\r");
                    sb.Append(C.c("请在附件中查收奖励!"));

                    return sb.ToString();
                case 8:
                    act = ActData.GetAct(data.id);
                    if (act == null)
                        return string.Empty;

                    sb = new StringBuilder();
                    // num fills the boss count and num2 the total bounty.
                    sb.Append(string.Format(C.c("本次{0}活动累计击杀了{1}个BOSS,总赏金{2}银币!"), act.name, data.num, data.num2));
                    sb.Append("\n\r");
                    sb.Append("\n\r");
                    // The share is num3 / num4 as a percentage with two decimals. Example: 1234 of
                    // 5000 gives RoundToInt(2468.0) = 2468, then 24.68, shown as "24.68". The
                    // payout comes from info.money, not from data.
                    sb.Append(string.Format(C.c("你对BOSS累计造成了{0}伤害,占全部参与者的{1}%,可获得{2}银币! "), data.num3, (UnityEngine.Mathf.RoundToInt(data.num3 * 10000f / data.num4) / 100f).ToString("0.00"), info.money));
                    sb.Append("\n\r");
                    sb.Append(C.c("请在附件中查收奖励!"));
                    return sb.ToString();
                default:
                    return "未知";
            }
        }
    }
}
