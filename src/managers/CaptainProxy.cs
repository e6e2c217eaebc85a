/*
 * Keeps the client-side list of owned captains and reports changes as AwardCaptainVO objects,
 * which AniProxy.ShowAward turns into notices. Init must supply the list first, because every
 * other method uses captainlist directly. UpdateCaptain replaces an entry in place, carries over
 * the old upgrade history, and tags level drops as Demote and rises as LvUp. GetUpStr formats one
 * upgrade's stat bonuses for display.
 */
using framework.mvc;
using framwork.cc;
using messages.down;
using System;
using System.Collections.Generic;
using System.Linq;
using utils;

namespace managers
{
	public class CaptainProxy
	{
        public List<CaptainInfo> captainlist;

        public CaptainProxy()
		{
        }

        public void Init(List<CaptainInfo> list)
        {
            captainlist = list;
        }

        public vo.AwardCaptainVO AddCaptain(CaptainInfo info)
        {
            captainlist.Add(info);
            return new vo.AwardCaptainVO(info, vo.AwardCaptainVO.AwardCaptainState.Add);
        }

        /// <summary>
        /// If no captain has this id, info is null, Remove changes nothing, and the returned VO
        /// holds a null captain.
        /// </summary>
        public vo.AwardCaptainVO RemoveCaptain(int captainid)
        {
            CaptainInfo info = GetCaptain(captainid);
            captainlist.Remove(info);
            return new vo.AwardCaptainVO(info, vo.AwardCaptainVO.AwardCaptainState.Remove);
        }

        public CaptainInfo GetCaptain(int captainid)
        {
            // Returns the first captain whose captainid matches, or null when none does.
            return captainlist.FirstOrDefault((CaptainInfo info) => info.captainid == captainid);
        }

        public void UpdateCaptain(List<CaptainInfo> list)
        {
            foreach (CaptainInfo info in list)
            {
                UpdateCaptain(info);
            }
        }

        /// <summary>
        /// The captain must already be in the list; an unknown id leaves old null and the level
        /// comparison throws. Returns null when the level is unchanged.
        /// </summary>
        public vo.AwardCaptainVO UpdateCaptain(CaptainInfo info)
        {
            CaptainInfo old = GetCaptain(info.captainid);
            vo.AwardCaptainVO acvo = null;
            // On a level drop the new info takes the old history, and ObjectUtils.Shift is applied
            // until at most level - 1 entries remain. For example, dropping to level 3 with five
            // entries applies Shift three times.
            if (info.level < old.level)
            {
                acvo = new vo.AwardCaptainVO(info, vo.AwardCaptainVO.AwardCaptainState.Demote);
                info.upgradeDetail.Clear();
                info.upgradeDetail.AddRange(old.upgradeDetail);
                while (info.upgradeDetail.Count > info.level - 1)
                {
                    ObjectUtils.Shift(info.upgradeDetail);
                }
            }
            else if (info.level > old.level)
            {
                acvo = new vo.AwardCaptainVO(info, vo.AwardCaptainVO.AwardCaptainState.LvUp);
                info.upgradeDetail.AddRange(old.upgradeDetail);
            }

            // SortUpgrade returns y.level - x.level, so entries are sorted by level in descending
            // order and index 0 is the highest level.
            info.upgradeDetail.Sort(SortUpgrade);

            // Replacing at the same index keeps the captains' list order unchanged.
            int index = captainlist.IndexOf(old);
            captainlist.RemoveAt(index);
            captainlist.Insert(index, info);
            return acvo;
        }

        private int SortUpgrade(CaptainInfo.UpgradeDetail x, CaptainInfo.UpgradeDetail y)
        {
            return y.level - x.level;
        }

        /// <summary>
        /// Sorts the detail in place by type in ascending order, then emits one label+value segment
        /// per entry, with the value coloured green. The result ends with a space and is empty when
        /// detail is empty.
        /// </summary>
        public string GetUpStr(CaptainInfo.UpgradeDetail upgrade)
        {
            string warp = string.Empty;
            upgrade.detail.Sort(SortUpType);
            foreach (CaptainInfo.UpgradeData detail in upgrade.detail)
            {
                string str = GetPropStrByType(detail.type) + "+{0}";
                warp += string.Format(str,
                    framework.utils.Style.SetColor(detail.add.ToString(), "#00FF00")) + " ";
            }
            return warp;
        }

        public string GetPropStrByType(int type)
        {
            // Types 1 to 4 map to single-character labels. Any other type gives an empty label,
            // leaving just +value.
            return type == 1 ? C.c("耐") : type == 2 ? C.c("攻") : type == 3 ? C.c("防") : type == 4 ? C.c("速") : string.Empty;
        }

        private int SortUpType(CaptainInfo.UpgradeData x, CaptainInfo.UpgradeData y)
        {
            return x.type - y.type;
        }
    }
}
