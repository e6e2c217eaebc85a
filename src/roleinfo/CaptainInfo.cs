/*
 * Shows a read-only panel for one captain of another role. Show opens the panel and stores the
 * role id and captain id. OnLive then requests the captain brief, and BriefDone fills the texts,
 * camp, ship, stats and skill icons before making the panel visible. OnDead hides it again. The
 * skill icons are built once in InitFace, one for each child of the icons group.
 */
using System.Collections.Generic;
using captain.ui;
using framework.gui;
using framework.utils;
using framwork.cc;
using managers;
using managers.constant;
using messages.down;
using uihandler;
using utils;
using UnityEngine;
using UnityEngine.UI;
using Ship = protobufdata.Param.Ship;

namespace roleinfo
{
	/// <summary>
	/// One captain of another role: its stats and skills, read only.
	/// </summary>
	public class CaptainInfo : Panel
	{
		private string roleid;
		private int id;
		private Icon icon;
		private CampUI camp;
		private CaptainPropUI prop;
		private List<Icon> skillList;
		private Text nameTxt;
		private Text qualityTxt;
		private Text roleTxt;
		private Text shipTxt;

		public static void Show(string roleid, int id)
		{
			CaptainInfo p = InitPanel<CaptainInfo>("captainInfo", MonoWapper.LayerDistance.Lv2);
			p.roleid = roleid;
			p.id = id;
		}

		protected override void InitFace()
		{
			SetTitle(C.c("船长信息"));
			Transform faceGroup = Find("faceGroup");
			icon = new Icon(Find("icon"), 150, 150, null, faceGroup);
			camp = new CampUI(Find("camp"), Find("campTxt"));
			prop = new CaptainPropUI(Find("prop"));
			nameTxt = GetChild<Text>("nameTxt");
			qualityTxt = GetChild<Text>("qualityTxt");
			roleTxt = GetChild<Text>("roleTxt");
			GetChild<Text>("t0").text = C.c("所在舰队:");
			GetChild<Text>("t1").text = C.c("船长技能");
			shipTxt = GetChild<Text>("shipTxt");
			Transform icons = Find("icons");
			Transform iconsTxt = Find("iconsTxt");
			// Each child of icons is paired with the child of iconsTxt at the same index as its
			// caption, so iconsTxt needs at least as many children.
			skillList = new List<Icon>(icons.childCount);
			for (int i = 0; i < icons.childCount; i++)
			{
				skillList.Add(new Icon(icons.GetChild(i), 128, 128, iconsTxt.GetChild(i), faceGroup));
			}
		}

		protected override void OnLive()
		{
			Proxies.role.CaptainBrief(roleid, id, BriefDone);
		}

		protected override void OnDead()
		{
			SetVisible(false, false);
		}

		private void BriefDone(CaptainBrief data)
		{
			// Fully qualified because this panel class is also named CaptainInfo.
			messages.down.CaptainInfo captain = data.captainDetail;
			nameTxt.text = ProtobufUtils.GetName(captain);
			qualityTxt.text = DisStyle.GetQualityName(
				string.Format(C.c("{0}船长"), QualityType.GetQualityStr(captain.quality, true)), captain.quality);
			roleTxt.text = string.Format(C.c("所属玩家:{0}"), DisStyle.GetRoleName(data.name, data.server));
			camp.ShowCamp(data.campid);
			// shipsn is the ship table id of the ship it commands, 0 when idle.
			if (data.shipsn == 0)
			{
				shipTxt.text = C.c("无");
			}
			else
			{
				Ship ship = managers.data.ShipData.GetShipById(data.shipsn);
				shipTxt.text = DisStyle.GetQualityName(ship.name, ship.quality);
			}
			icon.ShowData(captain);
			prop.Show(captain);
			// As on the own captain panel, the first kungfu is not listed.
			List<int> kfs = ObjectUtils.GetRangeList(captain.kungfulist, 1, captain.kungfulist.Count - 1);
			for (int i = 0; i < skillList.Count; i++)
			{
				Icon skillIcon = skillList[i];
				if (kfs.Count > i)
				{
					var skill = managers.data.SkillData.GetSkill(kfs[i]);
					skillIcon.ShowData(skill);
					skillIcon.ShowIntro(string.Format(C.c("{0}阶"), skill.grade));
					skillIcon.SetActive(true);
				}
				else
				{
					skillIcon.SetActive(false);
				}
			}
			// Made visible only after the brief has arrived, so the panel never appears with empty
			// fields.
			SetVisible(true, false);
		}
	}
}
