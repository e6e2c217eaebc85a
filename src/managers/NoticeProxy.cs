/*
 * Turns server broadcast packets of type messages.down.Fsa into display text and sends that text
 * to listeners as NoticeEvent dispatches. Init subscribes ResultFsa to the connection. Each packet
 * is either shown at once or, when a fight is running and the packet is flagged isFightend, kept
 * in saveList until TouchSave replays it. ShowFsa asks GetFsa for the text and routes it by type
 * and isChat to the announcement channel, the chat channel, or both. GetFsa picks a localized
 * template by the doc code and fills it from static data tables, with GetItemList and GetGoodses
 * formatting the item and goods lists.
 */
using System.Collections.Generic;

namespace managers
{
    public class NoticeProxy : framework.mvc.Model
    {
        /// <summary>
        /// Packets held back during a fight, kept in arrival order and emptied only by TouchSave.
        /// </summary>
        private List<messages.down.Fsa> saveList = new List<messages.down.Fsa>();
		public NoticeProxy()
        {

        }

        /// <summary>
        /// Must run before packets arrive, because the constructor registers nothing; without this
        /// call no Fsa packet is handled.
        /// </summary>
        public void Init()
        {
            conn.AddEventListener(messages.CMD.Fsa, ResultFsa);

        }

        private void ResultFsa(com.jallevia.events.Event e)
        {
            service.events.RecvEvent recv = e as service.events.RecvEvent;
            messages.down.Fsa data = recv.param as messages.down.Fsa;
            // Only packets marked isFightend are deferred, and only while Proxies.fight reports an
            // active fight. Every other packet, including isFightend ones outside a fight, is
            // shown immediately.
            if (Proxies.fight.IsInFight && data.isFightend)
            {
                saveList.Add(data);
            }
            else
            {
                ShowFsa(data);
            }
        }
        /// <summary>
        /// Replays deferred packets through ShowFsa in the order they were received, then empties
        /// the list so each one is shown once. Nothing here checks the fight state, so the caller
        /// decides when the fight is over.
        /// </summary>
        public void TouchSave()
        {

            for (int i = 0; i < saveList.Count; i++)
            {
                messages.down.Fsa data = saveList[i];
                ShowFsa(data);
            }
            saveList.Clear();
        }
        private void ShowFsa(messages.down.Fsa param)
        {
            // The text is built even for packets that end up sent to no channel.
            string fsastr = GetFsa(param);
            // Type 1 goes to the announcement channel. The two checks are independent: a type 1
            // packet with isChat set goes to both channels, and a packet whose type is neither 1
            // nor 3 with isChat false is dropped after formatting.
            if (param.type == 1)
            {
                Notice(fsastr);
            }
            if (param.isChat || param.type == 3)
            {
                NoticeToChat(fsastr);
            }
        }
        /// <summary>
        /// Public so other code can push its own announcement text. Listeners tell the two channels
        /// apart by the event name given to NoticeEvent.
        /// </summary>
        public void Notice(string str)
        { 
            managers.events.NoticeEvent notifyEvt = new managers.events.NoticeEvent("公告");
			notifyEvt.notice = str;
			this.DispatchEvent(notifyEvt);
        }
        public void NoticeToChat(string str)
        {
            managers.events.NoticeEvent notifyEvt = new managers.events.NoticeEvent("聊天公告");
            notifyEvt.notice = str;
            this.DispatchEvent(notifyEvt);
        }
        /// <summary>
        /// Dispatches once per string, reusing one event object whose notice is overwritten before
        /// each dispatch; an empty list dispatches nothing.
        /// </summary>
        public void NoticeToChat(List<string> strList)
        {
            managers.events.NoticeEvent notifyEvt = new managers.events.NoticeEvent("聊天公告");
            for (int i = 0; i < strList.Count; i++)
            {
                notifyEvt.notice = strList[i];
                this.DispatchEvent(notifyEvt);
            }
        }

        /// <summary>
        /// Returns the text for one packet. Player names and camp labels are prepared before the
        /// switch, and any that stay null appear as empty text, because string.Format writes a null
        /// argument as an empty string. Most cases look up data.id in a static table, and the table
        /// depends on doc: CityData, ShipData, CaptainData, ItemData, FubenData or ActData.
        /// </summary>
        public string GetFsa(messages.down.Fsa data)
        {
            string str;
            string name1 = null;
            string campName1 = null;
            string campName2 = null;
            string name2 = null;
            // name1 stays null when rolename is empty, so templates that use it show nothing in
            // that slot.
            if (!string.IsNullOrEmpty(data.rolename))
            {
                name1 = uihandler.DisStyle.GetRoleName(data.rolename);
            }

            // The second player is optional. Its name and camp label are filled only when player2
            // is present, and only cases 12, 13, 14 and 25 read them.
            if (data.player2 != null)
            {
                name2 = uihandler.DisStyle.GetRoleName(data.player2.name);
                campName2 = framework.utils.Style.SetColor("(" + managers.constant.CampType.GetCampName(data.player2.campid) + ")", "#04d1ff");
            }

            // A campid of 0 leaves campName1 null. Any other id becomes the camp name in
            // parentheses, colored the same as the second camp's label.
            if (data.campid != 0)
            {
                campName1 = framework.utils.Style.SetColor("(" + managers.constant.CampType.GetCampName(data.campid) + ")", "#04d1ff");
            }


            // doc selects the template. The other fields (id, num, quality, capacity, time, rank,
            // sid and the two lists) change meaning from case to case, and each case reads only
            // the fields its template needs.
            switch (data.doc)
            {
                case 0:
                    str = data.content;
                    break;
                // Cases 1 to 4 treat data.id as a city id, and cases 1 to 3 also list goods from
                // goodslist.
                case 1:
                    string goodsName = GetGoodses(data.goodslist);
                    string cityName = managers.data.CityData.GetCityById(data.id).name;
                    int donateNum = data.num;
					str = string.Format(framwork.cc.C.c("{0}贩卖{1}到{2}获利{3}"), name1, goodsName, cityName, donateNum);
                    break;
                case 2:
                    goodsName = GetGoodses(data.goodslist);
                    cityName = managers.data.CityData.GetCityById(data.id).name;
					str = string.Format(framwork.cc.C.c("恭喜{0}在{1}解锁了货物{2}!"), name1, cityName, goodsName);
                    break;
                case 3:
                    cityName = managers.data.CityData.GetCityById(data.id).name;
                    str = string.Format(framwork.cc.C.c("{0}各地对{1}({2})的需求增加(持续10分钟)!"), campName1, GetGoodses(data.goodslist), cityName);
                    break;
                case 4:
                    cityName = managers.data.CityData.GetCityById(data.id).name;
					str = string.Format(framwork.cc.C.c("{0}商业开始繁荣,货物卖价上涨(持续10分钟)!"), cityName);
                    break;
                case 5:
					str = framwork.cc.C.c("您的仓库已经爆满,请清理空间后前往邮件中领取!");
                    break;
                case 6:
                    protobufdata.Param.Ship shipE= managers.data.ShipData.GetShipById(data.id);
					// The ship name is styled with the ship's own quality, and data.num is the
					// count made.
					str = string.Format(framwork.cc.C.c("{0}刚刚合成出了{1}×{2}!"), name1, uihandler.DisStyle.GetQualityName(shipE.name, shipE.quality), data.num);
                    break;
                case 7:
                    str = string.Format(framwork.cc.C.c("恭喜{0}造出了所有舰船,成为{1}服唯一的【大航海家】!"), name1, data.server);
                    break;
                case 8:
                    protobufdata.Param.Ship shipU = managers.data.ShipData.GetShipById(data.id);
                    str = string.Format(framwork.cc.C.c("{0}{1}的{2}升到了{3}级!"), campName1, name1, uihandler.DisStyle.GetQualityName(shipU.name, shipU.quality), data.num);
                    break;
                case 9:
                    protobufdata.Param.Commando commandoU= managers.data.CaptainData.GetCommando(data.id);
                    str = string.Format(framwork.cc.C.c("{0}寻访到了{1}船长{2}!!"), name1, uihandler.DisStyle.GetQualityStr(data.quality), uihandler.DisStyle.GetQualityName(commandoU.name, data.quality));
                    break;
                case 10:
                    protobufdata.Param.Commando commando = managers.data.CaptainData.GetCommando(data.id);
                    // With capacity 3 the captain is named. Any other capacity shows only the
                    // quality label taken from data.quality, not the captain's own quality.
                    if (commando.capacity == 3)
                    {
                        str = string.Format(framwork.cc.C.c("{0}雇佣到了船长{1}!!"), name1, uihandler.DisStyle.GetQualityName(commando.name, commando.quality));
                    }
                    else
                    {
                        str = string.Format(framwork.cc.C.c("{0}雇佣到了一名{1}船长!!"), name1, uihandler.DisStyle.GetQualityStr(data.quality));
                    }

                    break;
                case 11:
                    // When id is 0, a Commando is built locally from the player's name with
                    // quality data.quality - 1. The message then shows the old quality's styling
                    // next to the new quality's label: for quality 4, the name is styled at 3 and
                    // labelled 4.
                    if (data.id == 0)
                    {
                        commando = new protobufdata.Param.Commando();
                        commando.name = name1;
                        commando.quality = data.quality - 1;
                    }
                    else
                    {
                        commando = managers.data.CaptainData.GetCommando(data.id);
                    }
                    str = string.Format(framwork.cc.C.c("{0}霸气全开,将{1}升为了{2}!!"), name1, uihandler.DisStyle.GetQualityName(commando.name, commando.quality), uihandler.DisStyle.GetQualityStr(data.quality));
                    break;
                // data.num carries the outcome: 1 is a win, 0 a draw, and any other value a loss.
                // form is the gain or loss phrase that wraps the reward list.
                case 12:
                    string result = null;
                    string form = null;
                    if (data.num == 1)
                    {
                        result = framwork.cc.C.c("胜利");
                        form = framwork.cc.C.c("获得{0}!");
                    }
                    else if (data.num == 0)
                    {
                        result = framwork.cc.C.c("平局");
                        form = string.Empty;
                    }
                    else
                    {
                        result = framwork.cc.C.c("失败");
                        form = framwork.cc.C.c("失去{0}!");
                    }

					// Rewards list items first, then goods, with a comma between the two parts.
					// For example, items "A×1" and goods "B×2" give "A×1,B×2".
					string desc = GetItemList(data.itemlist);
					if (data.goodslist.Count > 0)
                    {
                        if (data.itemlist.Count > 0)
                        {
							desc += "," + GetGoodses(data.goodslist);
                        }
                        else
                        {
							desc = GetGoodses(data.goodslist);
                        }
                    }

                    // With no rewards the suffix is empty. On a draw with rewards, form is empty,
                    // and formatting an empty template also gives an empty suffix.
                    if (data.goodslist.Count > 0 || data.itemlist.Count > 0)
                    {
                        desc = string.Format(form, desc);
                    }
                    else
                    {
                        desc = string.Empty;
                    }

					str = string.Format(framwork.cc.C.c("{0}攻击{1},{2}!{3}"), name1, name2, result, desc);
                    break;
                case 13:
                    str = string.Format(framwork.cc.C.c("{0}{1}在公海正被{2}{3}攻击,快去救他"), campName1, name1, campName2, name2);
                    break;
                case 14:
                    str = string.Format(framwork.cc.C.c("{0}{1}来救{2}{3}了"), campName1, name1, campName2, name2);
                    break;
                case 15:
                    // Only camps 1 and 2 are considered: campid 1 names camp 2 as the rival, and
                    // any other campid names camp 1.
                    int enemyCampid = data.campid == 1 ? 2 : 1;
                    string campName = managers.constant.CampType.GetCampName(enemyCampid);
					str = string.Format(framwork.cc.C.c("{0}势力获利达到{1},在贸易战中领先于{2}势力"), campName1, data.num, campName);
                    break;
                case 16:
                    protobufdata.Param.Item itemIntensify = managers.data.ItemData.GetItem(data.id);
                    string itemIntensifyName = uihandler.DisStyle.GetQualityName(itemIntensify.name, itemIntensify.quality);
					// Camp label and name are joined into one placeholder; a null part
					// concatenates as empty text.
					str = string.Format(framwork.cc.C.c("{0}竟然成功将{1}强化到了 +{2}!!"), campName1 + name1, itemIntensifyName, data.num);
                    break;
                case 17:
                    protobufdata.Param.Fuben fubenFc = managers.data.FubenData.GetFuben(data.id);
                    // A num at or below 0 means a single clear; a positive num is shown as the
                    // streak count.
                    if (data.num <= 0)
                    {
						str = string.Format(framwork.cc.C.c("{0}完美通关{1}!"), name1, fubenFc.name);
                    }
                    else
                    {
						str = string.Format(framwork.cc.C.c("{0}连续完美通关{1}{2}次!!"), name1, fubenFc.name, data.num);
                    }
                    break;
                case 18:
                    protobufdata.Param.Fuben fubenDrop = managers.data.FubenData.GetFuben(data.id);
					str = string.Format(framwork.cc.C.c("{0}在{1}中掉落了{2}!!"), name1, fubenDrop.name, GetItemList(data.itemlist));
                    break;
                case 19:
                    protobufdata.Param.Item item = managers.data.ItemData.GetItem(data.id);
                    string itemName = uihandler.DisStyle.GetQualityName(item.name, item.quality);
					str = string.Format(framwork.cc.C.c("{0}打开{1}得到{2}"), name1, itemName, GetItemList(data.itemlist));
                    break;
                case 20:
					// The quantity comes from the first goods entry, so this case expects
					// goodslist to have at least one entry. data.num is the per-unit profit.
					str = string.Format(framwork.cc.C.c("{0}在{1}刷新了{2}个,每个利润高达{3},大家快去抢购!"), GetGoodses(data.goodslist), managers.data.CityData.GetCityById(data.id).name, data.goodslist[0].num, data.num);
                    break;
                case 21:
                    protobufdata.Param.Item itemCapt = managers.data.ItemData.GetItem(data.id);
                    string itemCaptName = uihandler.DisStyle.GetQualityName(itemCapt.name, itemCapt.quality);
					str = string.Format(framwork.cc.C.c("{0}使用{1}得到一名{2}船长"), name1, itemCaptName, managers.constant.QualityType.GetQualityStr(data.quality));
                    break;
                case 22:
					str = string.Format(framwork.cc.C.c("{0}{1}的舰队英勇无敌,战胜了悬赏海盗{2}!"), name1, campName1, managers.data.FubenData.GetNpcName(data.id).name);
                    break;
                case 23:
                    // The 1000L literal makes the product a long, so a large time value cannot
                    // overflow int arithmetic before ConvertIntDateTime. The prefix is month-day
                    // and 24-hour time with a trailing space.
                    System.DateTime date = framework.utils.TimeFormatter.ConvertIntDateTime(data.time * 1000L);
                    System.Text.StringBuilder stringb = new System.Text.StringBuilder();
					stringb.Append(date.ToString("MM-dd HH:mm:ss "));
                    // Case 23 is the player's own challenge: num 0 is a draw, 1 a win, and
                    // anything else a loss. Case 24 mirrors this from the defending side.
                    if (data.num == 0)
                    {
						stringb.Append(string.Format(framwork.cc.C.c("你挑战{0},平局!排名不变"), name1));
                    }
                    else if (data.num == 1)
                    {
						stringb.Append(string.Format(framwork.cc.C.c("你挑战{0},获胜!"), name1));
                        // A rank of 0 is read as no change; any other value is the new rank.
                        if (data.rank == 0)
                        {
							stringb.Append(framwork.cc.C.c("排名不变"));
                        }
                        else
                        {
							stringb.Append(string.Format(framwork.cc.C.c("排名升至{0}"), data.rank));
                        }
                    }
                    else
                    {
						stringb.Append(string.Format(framwork.cc.C.c("你挑战{0},失败!排名不变"), name1));
                    }
                    str = stringb.ToString();
                    break;
                case 24:
                    date = framework.utils.TimeFormatter.ConvertIntDateTime(data.time * 1000L);
                    stringb = new System.Text.StringBuilder();
					stringb.Append(date.ToString("MM-dd HH:mm:ss "));
                    if (data.num == 0)
                    {
						stringb.Append(string.Format(framwork.cc.C.c("{0}挑战你,平局!排名不变"), name1));
                    }
                    else if (data.num == 1)
                    {
						stringb.Append(string.Format(framwork.cc.C.c("{0}将你战败!"), name1));
                        if (data.rank == 0)
                        {
							stringb.Append(framwork.cc.C.c("排名不变"));
                        }
                        else
                        {
							stringb.Append(string.Format(framwork.cc.C.c("排名降至{0}"), data.rank));
                        }
                    }
                    else
                    {
						stringb.Append(string.Format(framwork.cc.C.c("{0}挑战你,你获胜了!排名不变"), name1));
                    }
                    str = stringb.ToString();
                    break;
                case 25:
					str = string.Format(framwork.cc.C.c("{0}在排名战中战胜了{1},排名升至{2}!"), campName1 + name1, campName2 + name2, data.num);
                    break;
                case 26:
                    protobufdata.Param.Goods goodsPrice = managers.data.GoodsData.GetGoodsById(data.id);
                    protobufdata.Param.City cityPrice = managers.data.CityData.GetCityById(managers.data.CityData.GetCityByGoods(data.id));
					// sid carries the profit multiplier, and the city is found from the goods id
					// through GetCityByGoods.
					str = string.Format(framwork.cc.C.c(" {0}({1})各地需求激增,利润升至{2}倍!"), uihandler.DisStyle.GetQualityName(goodsPrice.name, goodsPrice.quality), cityPrice.name, data.sid);
                    break;
                case 27:
                    protobufdata.Param.Activity actEnd = managers.data.ActData.GetAct(data.id);
					str = string.Format(framwork.cc.C.c("{0}活动已结束"), actEnd.name);
                    break;
                case 28:
                    string npcNameB = managers.data.FubenData.GetNpcName(data.id).name;
                    // The NPC name gets data.num appended through a template, the same way in
                    // cases 28, 30 and 32.
                    npcNameB = string.Format(framwork.cc.C.c("{0}{1}世"), npcNameB, data.num);
					str = string.Format(framwork.cc.C.c("BOSS{0}出现在公海,攻击可获得丰厚奖励!"), npcNameB);
                    break;
                case 29:
                    protobufdata.Param.Activity actEndWorld = managers.data.ActData.GetAct(data.id);
                    // An empty rolename means no top damage dealer is reported, so only the end
                    // message is shown.
                    if (string.IsNullOrEmpty(data.rolename))
                    {
						str = string.Format(framwork.cc.C.c("{0}活动已结束"), actEndWorld.name);
                    }
                    else
                    {
						str = string.Format(framwork.cc.C.c("{0}活动结束,{1}累计对BOSS造成了{2}伤害,排名第一!"), actEndWorld.name, name1, data.num);
                    }
                    break;
                case 30:
                    string npcNameK = managers.data.FubenData.GetNpcName(data.id).name;
                    npcNameK = string.Format(framwork.cc.C.c("{0}{1}世"), npcNameK, data.num);
					// In this case capacity carries the bounty total and time carries the seconds
					// until the respawn.
					str = string.Format(framwork.cc.C.c("{0}被{1}击杀!累计赏金增加至{2}银币!新BOSS将在{3}秒后刷新"), npcNameK, name1, data.capacity, data.time);
                    break;
                case 31:
                    // rolename is passed to GetCaptainName only when capacity is 1; otherwise an
                    // empty name is passed. The first itemlist entry holds the property type in id
                    // and the bonus in num, which is shown green with a plus sign.
                    string actCaptainName = framework.utils.ProtobufUtils.GetCaptainName(data.capacity == 1 ? data.rolename : string.Empty,
                        data.id, data.capacity, data.quality);
					str = string.Format(framwork.cc.C.c("{0}{1}的{2}升级时激发了{3}项{4}({5})"), campName1, name1,
                        actCaptainName, data.num, Proxies.captain.GetPropStrByType(data.itemlist[0].id), framework.utils.Style.SetColor("+" + data.itemlist[0].num, "#00FF00"));
                    break;
                case 32:
                    string npcName = managers.data.FubenData.GetNpcName(data.id).name;
                    npcName = string.Format(framwork.cc.C.c("{0}{1}世"), npcName, data.num);
					// Remaining durability is itemlist[0].id divided by itemlist[0].num, shown as
					// a percentage with two decimals. For id 1 and num 3: 1*10000/3 = 3333.33,
					// rounded to 3333, divided by 100 gives "33.33%". capacity holds the damage
					// dealt.
					str = string.Format(framwork.cc.C.c("{0}{1}对公海BOSS{2}造成{3}伤害,BOSS剩余{4}耐久"), campName1, name1, npcName, data.capacity, framework.utils.Style.SetColor((UnityEngine.Mathf.RoundToInt((data.itemlist[0].id * 10000f) / data.itemlist[0].num) / 100f).ToString("0.00") + "%", "#00FF00"));
                    break;
                case 33:
                    string actCaptainName2 = framework.utils.ProtobufUtils.GetCaptainName(data.capacity == 1 ? data.rolename : string.Empty,
                        data.id, data.capacity, data.quality);
                    // Here num is a skill id, not a count.
                    protobufdata.Param.Kungfu skill = managers.data.SkillData.GetSkill(data.num);
					str = string.Format(framwork.cc.C.c("{0}{1}的{2}船长习得了{3}!"), campName1, name1,
                        actCaptainName2, uihandler.DisStyle.GetQualityName(skill.name, skill.quality));
                    break;
                default:
                    // Unknown codes produce a fixed debug prefix followed by the code instead of
                    // throwing; doc 40 ends in "doc40".
                    str = "fsa没有处理:doc" + data.doc;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Formats each item as its quality-styled name, a multiplication sign and the count,
        /// separated by commas with none trailing. Two entries give "A×2,B×1", and an empty list
        /// gives an empty string.
        /// </summary>
        public static string GetItemList(List<messages.down.IdNum> itemlist)
        {
            string result = string.Empty;
            for (int i = 0; i < itemlist.Count; i++)
            {
                messages.down.IdNum idNum = itemlist[i];
                protobufdata.Param.Item item = managers.data.ItemData.GetItem(idNum.id);
                result += uihandler.DisStyle.GetQualityName(item.name, item.quality) + "×" + idNum.num;

                if (i < itemlist.Count - 1)
                {
                    result += ",";
                }
            }
            return result;
        }

        /// <summary>
        /// Same format as GetItemList, but ids are looked up in GoodsData. Case 12 joins the output
        /// of both methods with one more comma.
        /// </summary>
        public static string GetGoodses(List<messages.down.IdNum> goodslist)
        {
            string result = string.Empty;
            for (int i = 0; i < goodslist.Count; i++)
            {
                messages.down.IdNum idNum = goodslist[i];
                protobufdata.Param.Goods goods = managers.data.GoodsData.GetGoodsById(idNum.id);
                result += uihandler.DisStyle.GetQualityName(goods.name, goods.quality) + "×" + idNum.num;

                if (i < goodslist.Count - 1)
                {
                    result += ",";
                }
            }
            return result;
        }
	}
}
