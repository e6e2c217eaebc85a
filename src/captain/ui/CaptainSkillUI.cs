/*
 * Shows a captain's skill slots as one Icon per child of iconGroup, each paired with the txtV
 * child at the same index. Show fills slots from the captain's skill list and quality. A click
 * either opens the upgrade panel for a filled slot or the study panel for an empty one, and it
 * shows a notice instead when no upgrade or skill book is available.
 */
using static protobufdata.Param;
using System.Collections.Generic;
using uihandler;
using UnityEngine;

namespace captain.ui
{
	public class CaptainSkillUI : uihandler.UIItem
	{
		List<Icon> list;
		model.CaptainModel pm;
		public CaptainSkillUI(Transform iconGroup, Transform txtV, Transform faceGroup, model.CaptainModel pm) : base(iconGroup)
		{
			this.pm = pm;
			list = new List<Icon>(iconGroup.childCount);
			for (int i = 0; i < iconGroup.childCount; i++)
			{
				// txtV must have at least as many children as iconGroup, because the same index is
				// used for both.
				var trans = iconGroup.GetChild(i);
				var icon = new Icon(trans, 128, 128, txtV.GetChild(i), faceGroup);
				icon.OnClick = ClickSkill;
				list.Add(icon);
			}
		}

		private void ClickSkill(Icon obj)
		{
			if (null != obj.data)
			{
				Kungfu info = obj.data as Kungfu;
				// next_id 0 means no further level, so the player gets the max-level notice.
				if (info.next_id == 0)
				{
					uihandler.Alert.ShowNotice(framwork.cc.C.c("已到达最高级"));
					return;
				}
				CaptainSkillUp.Show(pm, info);
			}
			else
			{
				// Item type 31 holds the skill books checked before the study panel opens.
				var skills = managers.Proxies.item.GetItemByType(31, false);
				if (skills.Count == 0)
				{
					Alert.ShowNotice(framwork.cc.C.c("当前没有任何技能书"));
					return;
				}
				CaptainSkillStudy.Show(pm);
			}
		}

		public void Show(messages.down.CaptainInfo captain)
		{
			// The first skill list entry is skipped. The list must have at least one entry, since
			// an empty list gives a count of -1 and GetRange throws.
			List<int> kfs =  captain.kungfulist.GetRange(1, captain.kungfulist.Count - 1);
			for (int i = 0; i < list.Count; i++)
			{
				var icon = list[i];
				
				if (kfs.Count > i)
				{
					var skill = managers.data.SkillData.GetSkill(kfs[i]);
					icon.ShowData(skill);
					icon.ShowIntro(string.Format(framwork.cc.C.c("{0}阶"), skill.grade));
					icon.SetActive(true);
				}
				else if (captain.quality > i)
				{
					icon.ShowNone();
					icon.ShowIntro(framwork.cc.C.c("学习"));
					icon.SetActive(true);
				}
				else
				{
					icon.SetActive(false);
				}
			}
		}
	}
}
