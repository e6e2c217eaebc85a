/*
 * Extension and helper methods that turn protobuf message objects into display data: captain
 * names, an item's name, price and strength-adjusted stats, and lists of bare UpdateItem entries
 * built from id/count pairs. Quality coloring is delegated to DisStyle.GetQualityName, and captain
 * fallback names come from CaptainData.
 */
using System;
using System.Collections.Generic;
using managers.data;
using static protobufdata.Param;
using uihandler;

namespace framework.utils
{
    public static class ProtobufUtils
    {
        public static string GetName(this messages.down.CaptainInfo captain, bool html = true)
        {
            return GetCaptainName(captain.name, captain.id, captain.capacity, captain.quality, html);
        }

        /// <summary>
        /// With capacity 1 the given name is always used, styled by quality when html is true.
        /// Otherwise a non-empty name is returned as is, unstyled even when html is true. Only a
        /// null or empty name falls back to the Commando looked up by id, and if that lookup
        /// returns null the original name is kept.
        /// </summary>
        public static string GetCaptainName(string name, int id, int capacity, int quality, bool html = true)
        {
           
            if (capacity == 1)
            {
                if (!html)
                    return name;
                return DisStyle.GetQualityName(name, quality);
            }
            if (!String.IsNullOrEmpty(name))
                return name;
            Commando commando = CaptainData.GetCommando(id);
            name = commando == null ? name : commando.name; 
            if (!html)
                return name;
            return DisStyle.GetQualityName(name, quality);
        }

        /// <summary>
        /// Base stats come back in the fixed order life, min attack, max attack, defense, speed.
        /// The strength bonus sadd goes to the stat chosen by data.type: 1 is life, 2 is both
        /// attack bounds, 5 is defense and 8 is speed, and other types get no bonus. For example,
        /// type 2 with attack_add {10, 15} and sadd 3 gives min 13 and max 18.
        /// </summary>
        public static int[] Get4Prop(this messages.down.UpdateItem item)
        {
            int life = item.data.life_add;
            int min = item.data.attack_add[0];
            int max = item.data.attack_add[1];
            int def = item.data.defense_add;
            int spd = item.data.a_spd_add;
            if (item.strength != null)
            {
                switch (item.data.type)
                {
                    case 1:
                        life += item.strength.sadd;
                        break;
                    case 2:
                        min += item.strength.sadd;
                        max += item.strength.sadd;
                        break;
                    case 5:
                        def += item.strength.sadd;
                        break;
                    case 8:
                        spd += item.strength.sadd;
                        break;
                }
            }

            return new int[] {life, min, max, def, spd};
        } 
        /// <summary>
        /// The strength level is appended only when it is above zero, so level 3 adds "+3".
        /// Coloring is applied after the suffix, so the suffix is colored too.
        /// </summary>
        public static string GetName(this messages.down.UpdateItem item,bool useColor=false)
        {
            string itemName = item.data.name;
            if (item.strength != null && item.strength.slevel > 0)
            {
                itemName += "+" + item.strength.slevel;
            }
            if(useColor)
                itemName = DisStyle.GetQualityName(itemName, item.data.quality);
            return itemName;
        }

        public static int GetPrice(this messages.down.UpdateItem item)
        {
            if (item.strength != null)
                return item.data.price + item.strength.sprice;
            return item.data.price;
        }

        

     


        /// <summary>
        /// Only itemsn and count are filled in on each UpdateItem; every other field keeps its
        /// default, so these are not full item records.
        /// </summary>
        public static List<messages.down.UpdateItem> GetItems(this List<messages.down.IdNum> idnumList)
        {
            List<messages.down.UpdateItem> uitems=new List<messages.down.UpdateItem>(idnumList.Count);
            for (int i = 0; i < idnumList.Count; i++)
            {
                var idNum = idnumList[i];
                messages.down.UpdateItem uitem=new messages.down.UpdateItem();
                uitem.itemsn = idNum.id;
                uitem.count = idNum.num;
                uitems.Add(uitem);
            }

            return uitems;
        }

        public static List<messages.down.UpdateItem> GetItems(this List<ItemCount> idnumList)
        {
            List<messages.down.UpdateItem> uitems = new List<messages.down.UpdateItem>(idnumList.Count);
            for (int i = 0; i < idnumList.Count; i++)
            {
                var idNum = idnumList[i];
                messages.down.UpdateItem uitem = new messages.down.UpdateItem();
                uitem.itemsn = idNum.itemsn;
                uitem.count = idNum.count;
                uitems.Add(uitem);
            }

            return uitems;
        }
    }
}
