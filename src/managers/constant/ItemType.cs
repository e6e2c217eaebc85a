/*
 * Defines item type codes and their localized display names, and sorts the codes into groups:
 * equipment (up to 10), plain material (21), strengthening items, skill books and everything else.
 * The first four tests check the code independently, and IsOther is their complement. GetTypeName
 * is the display path and falls back to a generic name, while the predicates drive category
 * decisions. GetKunfuTypeName works on skill kinds rather than item codes.
 */
using System.Collections.Generic;
using framwork.cc;
namespace managers.constant
{
    public class ItemType
    {
        /// <summary>
        /// 船首像
        /// </summary>
        public const int typeEquip1 = 1;

        /// <summary>
        /// 迫击炮
        /// </summary>
        public const int typeEquip2 = 2;

        /// <summary>
        /// 机关炮
        /// </summary>
        public const int typeEquip3 = 3;

        /// <summary>
        /// 加农炮
        /// </summary>
        public const int typeEquip4 = 4;

        /// <summary>
        /// 远程甲
        /// </summary>
        public const int typeEquip5 = 5;
        /// <summary>
        /// 连射甲
        /// </summary>
        public const int typeEquip6 = 6;

        /// <summary>
        /// 爆裂甲
        /// </summary>
        public const int typeEquip7 = 7;

        /// <summary>
        /// 炮弹
        /// </summary>
        public const int typeEquip8 = 8;

        /// <summary>
        /// 船舱
        /// </summary>
        public const int typeEquip9 = 9;

        /// <summary>
        /// 船帆
        /// </summary>
        public const int typeEquip10 = 10;

        /// <summary>
        /// 材料
        /// </summary>
        public const int typeMaterial = 21;

        /// <summary>
        /// 强化材料
        /// </summary>
        public const int typeSMaterial = 22;

        /// <summary>
        /// 图纸类型
        /// </summary>
        public const int typeDrawing = 23;

        /// <summary>
        /// 升级材料
        /// </summary>
        public const int typeUpCaptain = 24;

        /// <summary>
        /// 船长进阶材料
        /// </summary>
        public const int typeZhaB = 25;

        /// <summary>
        /// 船进阶材料
        /// </summary>
        public const int typeZhaI = 26;

        /// <summary>
        /// 技能书
        /// </summary>
        public const int typeKFBook = 31;
        /// <summary>
        /// 天赋书
        /// </summary>
        public const int typeTFBook = 32;
        /// <summary>
        /// 宝箱
        /// </summary>
        public const int typeBox = 41;
        /// <summary>
        /// 钥匙
        /// </summary>
        public const int typeKey = 42;
        /// <summary>
        /// 礼包
        /// </summary>
        public const int typeLibao = 43;
        /// <summary>
        /// 重新洗点
        /// </summary>
        public const int typeReup = 44;
        /// <summary>
        /// 卡包
        /// </summary>
        public const int typeCardBag = 45;
        /// <summary>
        /// 雇用卡
        /// </summary>
        public const int typeHireCard = 46;
        /// <summary>
        /// 炸药包
        /// </summary>
        public const int typeZhazha = 47;

        /// <summary>
        /// 烟花
        /// </summary>
        public const int typeYanhua = 48;

        /// <summary>
        /// 全服宝箱
        /// </summary>
        public const int typeServerBox = 49;
        /// <summary>
        /// 混乱海门票
        /// </summary>
        public const int typeLuanTicket = 50;
        /// <summary>
        /// 吉祥物
        /// </summary>
        public const int typeLucky = 60;


        /// <summary>
        /// 利润卡
        /// </summary>
        public const int typeDual = 61;

        /// <summary>
        /// 勋章
        /// </summary>
        public const int typeHonor = 64;

        /// <summary>
        /// 船长属性卡
        /// </summary>
        public const int typePropUp = 63;

        /// <summary>
        /// 船只经验卡
        /// </summary>
        public const int typeExpCard = 65;

        /// <summary>
        /// 船长升级卡
        /// </summary>
        public const int typeExpCaptainCard = 66;

        /// <summary>
        /// 悬赏令
        /// </summary>
        public const int typeTaskWanted = 67;

        /// <summary>
        /// 货物卡
        /// </summary>
        public const int typeGoodsCard = 70;

        /// <summary>
        /// 珠宝卡
        /// </summary>
        public const int typeZhubaoCard = 72;

        /// <summary>
        /// 材料卡
        /// </summary>
        public const int typeMaterialCard = 74;

        /// <summary>
        /// 物资卡
        /// </summary>
        public const int typeBeaurifulCard = 76;

        /// <summary>
        /// 武装卡
        /// </summary>
        public const int typeWuzhuangCard = 77;

        /// <summary>
        /// 挑战卡
        /// </summary>
        public const int typeTiaozhanCard = 78;

        /// <summary>
        /// 竞价卡
        /// </summary>
        public const int typeJingjiaCard = 79;

        /// <summary>
        /// 佣兵卡
        /// </summary>
        public const int typeYongbiCard = 80;

        /// <summary>
        /// 船长卡
        /// </summary>
        public const int typeChuanzhangCard = 81;

        /// <summary>
        /// 纹章卡
        /// </summary>
        public const int typeWenzhangCard = 82;

        /// <summary>
        /// 船模卡
        /// </summary>
        public const int typeShipOffCard = 83;

        /// <summary>
        /// 碎片卡
        /// </summary>
        public const int typeSuipianCard = 84;

        /// <summary>
        /// 礼包卡
        /// </summary>
        public const int typeLibaoCard = 85;

        /// <summary>
        /// Display names keyed by type code, built once when ItemType is first used. typeUpCaptain
        /// and typeHonor have no entry, and typeBox and typeServerBox share one name, so a name
        /// does not map back to a unique code.
        /// </summary>
        private static Dictionary<int, string> TYPE_NAME = new Dictionary<int, string>()
        {
            {typeEquip1 ,C.c("船首像")},
            {typeEquip2 ,C.c("迫击炮")},
            {typeEquip3 ,C.c("机关炮")},
            {typeEquip4 ,C.c("加农炮")},
            {typeEquip5 ,C.c("远程甲")},
            {typeEquip6 ,C.c("连射甲")},
            {typeEquip7 ,C.c("爆裂甲")},
            {typeEquip8 ,C.c("炮弹")},
            {typeEquip9 ,C.c("船舱")},
            {typeEquip10 ,C.c("船帆")},
            {typeMaterial ,C.c("船材料卡")},
            {typeSMaterial ,C.c("强化卡")},
            {typeDrawing ,C.c("造船图")},
            {typeZhaB ,C.c("升级材料")},
            {typeZhaI ,C.c("进阶材料")},
            {typeKFBook ,C.c("技能书")},
            {typeTFBook ,C.c("天赋书")},
            {typeBox ,C.c("宝箱")},
            {typeKey ,C.c("钥匙")},
            {typeLibao ,C.c("礼包")},
            {typeReup ,C.c("重练卡")},
            {typeCardBag ,C.c("卡包")},
            {typeHireCard ,C.c("雇用卡")},
            {typeZhazha ,C.c("道具材料")},
            {typeYanhua, C.c("烟花")},
            {typeServerBox, C.c("宝箱")},
            {typeLuanTicket, C.c("混乱海门票")},
            {typeLucky, C.c("吉祥物")},
            {typeDual, C.c("利润卡")},
            {typePropUp, C.c("船长属性卡")},
            {typeExpCard, C.c("船只经验卡")},
            {typeExpCaptainCard, C.c("船长升级卡")},
            {typeTaskWanted, C.c("悬赏令")},

            {typeGoodsCard, C.c("货物卡")},
            {typeZhubaoCard, C.c("珠宝卡")},
            {typeMaterialCard, C.c("材料卡")},
            {typeBeaurifulCard, C.c("物资卡")},
            {typeWuzhuangCard, C.c("武装卡")},
            {typeTiaozhanCard, C.c("挑战卡")},
            {typeJingjiaCard, C.c("竞价卡")},
            {typeYongbiCard, C.c("佣兵卡")},
            {typeChuanzhangCard, C.c("船长卡")},
            {typeWenzhangCard, C.c("纹章卡")},
            {typeShipOffCard, C.c("船模优惠卡")},
            {typeSuipianCard,C.c("碎片卡") },
            {typeLibaoCard,C.c("礼包卡") },
            
        };

        /// <summary>
        /// Checks the key first, so an unknown code, including typeUpCaptain or typeHonor, returns
        /// the generic item name instead of throwing.
        /// </summary>
        public static string GetTypeName(int itemtype)
        {
            if (TYPE_NAME.ContainsKey(itemtype))
            {
                return TYPE_NAME[itemtype];
            }
            return C.c("道具");
        }

        /// <summary>
        /// Skill kinds 1 through 5 are active; every other value, including 0 and negatives, is
        /// passive.
        /// </summary>
        public static string GetKunfuTypeName(int type)
        {
            switch (type)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    return C.c("主动技能");
                default:
                    return C.c("被动技能");
            }
        }

        /// <summary>
        /// 材料
        /// </summary>
        public static bool IsMaterial(int type)
        {
            // Only the plain material code 21 counts; the strengthening material 22 is covered by
            // IsStrengthen.
            return type == typeMaterial;
        }

        /// <summary>
        /// 是否强化
        /// </summary>
        public static bool IsStrengthen(int type)
        {
            // Six codes count as strengthening items: the captain property, ship experience and
            // captain level cards, the strengthening and upgrade materials, and the reset item.
            switch (type)
            {
                case typePropUp:
                case typeExpCard:
                case typeExpCaptainCard:
                case typeSMaterial:
                case typeUpCaptain:
                case typeReup:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 是否技能书
        /// </summary>
        public static bool IsSkill(int type)
        {
            // Both skill books and talent books count.
            return type == typeKFBook || type == typeTFBook;
        }

        /// <summary>
        /// 是装备,11个栏位
        /// </summary>
        public static bool IsEquip(int type)
        {
            // A plain upper-bound test, so every code up to 10 counts as equipment, including 0
            // and negative values. Example: IsEquip(10) is true and IsEquip(21) is false.
            return type <= typeEquip10;
        }

        /// <summary>
        /// 是其它
        /// </summary>
        public static bool IsOther(int type)
        {
            // Because the four tests above cover non-overlapping code sets, every code falls into
            // exactly one of the five groups. Example: typeDrawing 23 is none of material,
            // strengthening, skill or equipment, so it counts as other.
            return !IsMaterial(type) && !IsStrengthen(type) && !IsSkill(type) && !IsEquip(type);
        }

        /// <summary>
        /// 可以强化装备,洗点使用
        /// </summary>
        public static bool CanStrengthEquip(int type)
        {
            // Stricter than IsEquip: only codes up to 8 qualify, so cabins (9) and sails (10) are
            // equipment that this test rejects.
            return type <= typeEquip8;
        }
    }
}
