/*
 * Static helpers that build display text: names and quality labels coloured by quality, equipment
 * stat summaries and totals, server-prefixed role names, reward icon layout and shortened numbers.
 * GetEquipIntro and GetEquipNum follow the same rule: the strengthening bonus sadd (0 when
 * strength is null) is added only to the stat that matches the item type. Type 1 boosts life, 2 to
 * 4 attack, 5 to 7 defense, 8 a_spd, 9 volume and 10 speed; hit and dodge are never boosted.
 * ShowAwardIcons fills a fixed set of icons in a fixed order and stops when it runs out of slots.
 */
using framework.utils;
using managers;
using managers.constant;
using messages.down;
using static protobufdata.Param;
using System.Linq;

namespace uihandler
{
	/**
	 * UI显示::物品名等等
	 * **/
    public class DisStyle
    {

        public static string GetQualityName(string name, int quality)
        {
            return Style.SetColor(name, Style.GetQualityColor(quality));
        }

        public static string GetQualityStr(int quality, bool useStar=false)
        {
            return Style.SetColor(QualityType.GetQualityStr(quality, useStar), Style.GetQualityColor(quality));
        }

        public static string GetSimpleQualityStr(int quality)
        {
            return Style.SetColor(QualityType.GetSimpleQualityStr(quality), Style.GetQualityColor(quality));
        }

        /**
         * 装备属性描述
         * **/
        public static string GetEquipIntro(UpdateItem item)
        {
            string s = string.Empty;
            // last records whether a line has already been written, so a newline goes only between
            // entries; if no stat is positive the result is an empty string.
            bool last = false;
            int num=0;
            int num2;
            int sadd=0;
            if (item.strength != null)
            {
                sadd = item.strength.sadd;
            }
            if (item.data.life_add > 0)
            {
                num = item.data.life_add;
                if (item.data.type == 1)
                {
                    num += sadd;//防护装甲，强化影响
                }
                s += framwork.cc.C.c("耐久") + ":" + num;
                last = true;
            }
            // The Sum check skips an attack list that holds only zeros. Both ends of the range get
            // sadd, so type 3 with [10, 20] and sadd 5 gives the label followed by ":15-25".
            if (item.data.attack_add.Count>0 && item.data.attack_add.Sum() > 0)
            {
                num = item.data.attack_add[0];
                num2 = item.data.attack_add[1];
                switch (item.data.type)
                {
                    case 2:
                    case 3:
                    case 4: //火炮，强化影响
                        num += sadd;
                        num2 += sadd;
                        break;
                }
                if (last) s += "\n";
                last = true;
                s += framwork.cc.C.c("攻击") + ":" + num + "-" + num2;
            }
            if (item.data.defense_add > 0)
            {
                num = item.data.defense_add;
                switch (item.data.type)
                {
                    case 5:
                    case 6:
                    case 7: //盾牌，强化影响
                        num += sadd;
                        break;
                }
                if (last) s += "\n";
                last = true;
                s += framwork.cc.C.c("防御") + ":" + num;
            }
            if (item.data.a_spd_add > 0)
            {
                num = item.data.a_spd_add;
                if (item.data.type == 8)
                {
                    num += sadd;//辅助，强化影响
                }
                if (last) s += "\n";
                last = true;
                s += framwork.cc.C.c("射速") + ":" + num;
            }
            if (item.data.volume_add > 0)
            {
                num = item.data.volume_add;
                if (last) s += "\n";
                if (item.data.type == 9)
                {
                    num += sadd;//货仓，强化影响
                }
                last = true;
                s += framwork.cc.C.c("载重") + ":" + num;
            }
            if (item.data.speed_add > 0)
            {
                num = item.data.speed_add;
                if (item.data.type == 10)
                {
                    num += sadd;//舵轮，强化影响
                }
                if (last) s += "\n";
                last = true;
                s += framwork.cc.C.c("航速") + ":" + num;
            }
            if (item.data.hit_add > 0)
            {
                num = item.data.hit_add;
                if (last) s += "\n";
                last = true;
                s += framwork.cc.C.c("暴击") + ":" + num;
            }
            if (item.data.dodge_add > 0)
            {
                num = item.data.dodge_add;
                if (last) s += "\n";
                last = true;
                s += framwork.cc.C.c("躲避") + ":" + num;
            }
            return s;
        }

        /// <summary>
        /// Adds every positive stat into a single number; attack counts only its first value. For
        /// example, type 1 with life 100, sadd 10 and defense 5 gives 115.
        /// </summary>
        public static int GetEquipNum(UpdateItem item)
        {
            int n = 0;
            int sadd = 0;
            if (item.strength != null)
            {
                sadd = item.strength.sadd;
            }
            if (item.data.life_add > 0)
            {
                n += item.data.life_add;
                if (item.data.type == 1)
                {
                    n += sadd;//防护装甲，强化影响
                }
            }
            if (item.data.attack_add.Count > 0 && item.data.attack_add.Sum() > 0)
            {
                n += item.data.attack_add[0];
                switch (item.data.type)
                {
                    case 2:
                    case 3:
                    case 4: //火炮，强化影响
                        n += sadd;
                        break;
                }
            }
            if (item.data.defense_add > 0)
            {
                n += item.data.defense_add;
                switch (item.data.type)
                {
                    case 5:
                    case 6:
                    case 7: //盾牌，强化影响
                        n += sadd;
                        break;
                }
            }
            if (item.data.a_spd_add > 0)
            {
                n += item.data.a_spd_add;
                if (item.data.type == 8)
                {
                    n += sadd;//辅助，强化影响
                }
            }
            if (item.data.volume_add > 0)
            {
                n += item.data.volume_add;
                if (item.data.type == 9)
                {
                    n += sadd;//货仓，强化影响
                }
            }
            if (item.data.speed_add > 0)
            {
                n += item.data.speed_add;
                if (item.data.type == 10)
                {
                    n += sadd;//舵轮，强化影响
                }
            }
            if (item.data.hit_add > 0)
            {
                n += item.data.hit_add;
            }
            if (item.data.dodge_add > 0)
            {
                n += item.data.dodge_add;
            }
            return n;
        }

        /**
         * 服务器名-角色名[多个服务器名称,常规单个]
         * **/
        public static string GetRoleName(string name, string server = null, bool color=false)
        {
            // With server "S" and name "N" the result is "S-N", and with no server it is just "N".
            // When color is true both parts are coloured but the dash is not.
            string s= server == null ? string.Empty : (color ? Style.SetColor(server, "#ffdb66") : server) + "-";
            name = color ? Style.SetColor(name, "#04d1ff") : name;
            return s + name;
        }
        public static string GetMyName() 
        {
            return Proxies.player.vo.name;
        }
        /**
	     * 奖励Icon展示
	     * **/
        public static void ShowAwardIcons(uihandler.vo.AwardIconVo data)
        {
            uihandler.Icon icon;
            // Every slot is reset and hidden first, so slots not used in this call stay empty.
            for (int i = 0; i < data.iconList.Count; i++)
            {
                icon = data.iconList[i];
                icon.ShowNone();
                icon.SetActive(false);
            }
            int dex = 0;
            // This check, and each later one, stops once dex has passed the last slot; with an
            // empty icon list the method returns here.
            if (dex > data.iconList.Count - 1)
            {
                return;
            }
            icon = data.iconList[dex];
            // Currencies take slots in this fixed order, and only when positive, so a zero amount
            // does not use up a slot. For example, honor 0, money 50 and one item with three icons
            // give money in slot 0, the item in slot 1, and slot 2 hidden.
            if (data.honor > 0)
            {
                icon.SetActive(true);
                icon.ShowRes("item_exp.psd");
                icon.ShowNum(data.honor);
                dex++;
            }
            if (dex > data.iconList.Count - 1)
            {
                return;
            }
            icon = data.iconList[dex];
            if (data.money > 0)
            {
                icon.SetActive(true);
                icon.ShowRes("item_money.psd");
                icon.ShowNum(data.money);
                dex++;
            }
            if (dex > data.iconList.Count - 1)
            {
                return;
            }
            icon = data.iconList[dex];
            if (data.fqAndTb > 0)
            {
                icon.SetActive(true);
                icon.ShowRes("item_gold.psd");
                icon.ShowNum(data.fqAndTb);
                dex++;
            }
            if (dex > data.iconList.Count - 1)
            {
                return;
            }
            icon = data.iconList[dex];
            if (data.shelly > 0)
            {
                icon.SetActive(true);
                icon.ShowRes("item_shelly.psd");
                icon.ShowNum(data.shelly);
                dex++;
            }
            if (dex > data.iconList.Count - 1)
            {
                return;
            }
            icon = data.iconList[dex];
            if (data.snum > 0)
            {
                icon.SetActive(true);
                icon.ShowRes("item_snum");
                icon.ShowNum(data.snum);
                dex++;
            }
            if (dex > data.iconList.Count - 1)
            {
                return;
            }
            icon = data.iconList[dex];
            if (data.fbnum > 0)
            {
                icon.SetActive(true);
                icon.ShowRes("item_fbnum");
                icon.ShowNum(data.fbnum);
                dex++;
            }
            UpdateItem item;
            for (int i = 0; i < data.items.Count; ++i)
            {
                item = data.items[i];
                if (dex > data.iconList.Count - 1)
                {
                    return;
                }
                icon = data.iconList[dex];
                icon.SetActive(true);
                icon.ShowData(item);
                // A count of zero or less clears the intro text.
                if (item.count > 0)
                {
                    icon.ShowIntro(item.count.ToString());
                }
                else
                {
                    icon.ShowIntro(string.Empty);
                }
                dex++;
            }
        }
        /// <summary>
        /// Integer division drops the remainder, and "n0" adds group separators for the current
        /// culture. For example, 25,600 gives "25K", exactly 10,000 stays "10000", and
        /// 2,500,000,000 gives "2,500M".
        /// </summary>
        public static string GetSimpleNum(long k) 
        {
            if (k > 1000000000)
            {
                k = k / 1000000;
                return k.ToString("n0") + "M";
            }
            if (k > 10000)
            {
                k = k / 1000;
                return k.ToString("n0") + "K";
            }
            return k.ToString();
        }
    }
}
