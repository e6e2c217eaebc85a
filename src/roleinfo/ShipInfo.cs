/*
 * Shows a read-only panel for one ship of another role. Show stores the role id and ship id, and
 * OnLive requests the ship brief. BriefDone then writes the ship picture, quality-coloured name,
 * owner, camp, level, power, durability, load and captain, and only after that makes the panel
 * visible. OnDead hides it again.
 */
using factory.ui;
using framework.gui;
using framework.utils;
using framwork.cc;
using managers;
using messages.down;
using uihandler;
using UnityEngine.UI;

namespace roleinfo
{
	/// <summary>
	/// One ship of another role.
	/// </summary>
	public class ShipInfo : Panel
	{
		private string roleid;
		private int id;
		private ShipFace shipFace;
		private CampUI camp;
		private Text nameTxt;
		private Text roleTxt;
		private Text lvTxt;
		private Text powerTxt;
		private Text lifeTxt;
		private Text volumeTxt;
		private Text captainTxt;

		public static void Show(string roleid, int id)
		{
			ShipInfo p = InitPanel<ShipInfo>("shipInfo", MonoWapper.LayerDistance.Lv2);
			p.roleid = roleid;
			p.id = id;
		}

		protected override void InitFace()
		{
			SetTitle(C.c("船只信息"));
			shipFace = new ShipFace(GetChild<Image>("ship"));
			camp = new CampUI(Find("camp"), Find("campTxt"));
			nameTxt = GetChild<Text>("nameTxt");
			roleTxt = GetChild<Text>("roleTxt");
			lvTxt = GetChild<Text>("lvTxt");
			powerTxt = GetChild<Text>("powerTxt");
			lifeTxt = GetChild<Text>("lifeTxt");
			volumeTxt = GetChild<Text>("volumeTxt");
			captainTxt = GetChild<Text>("captainTxt");
		}

		protected override void OnLive()
		{
			Proxies.role.ShipBrief(roleid, id, BriefDone);
		}

		protected override void OnDead()
		{
			SetVisible(false, false);
		}

		private void BriefDone(ShipBrief data)
		{
			ShipDetail ship = data.shipDetail;
			// The picture is chosen from the detail's id.
			shipFace.Show(ship.id);
			nameTxt.text = DisStyle.GetQualityName(ship.data.name, ship.data.quality);
			roleTxt.text = string.Format(C.c("所属玩家:{0}"), DisStyle.GetRoleName(data.name, data.server));
			camp.ShowCamp(data.campid);
			lvTxt.text = string.Format(C.c("等级:{0}"), ship.level);
			powerTxt.text = string.Format(C.c("战力:{0}"), ship.power);
			// Current and maximum durability are joined into a single format argument, so 30 and
			// 100 give "30/100".
			lifeTxt.text = string.Format(C.c("耐久:{0}"), ship.life + "/" + ship.lifemax);
			volumeTxt.text = string.Format(C.c("载重:{0}"), ship.volume);
			// captainDetail is null when the ship has no captain, and the none text is shown in
			// place of a name.
			if (ship.captainDetail == null)
			{
				captainTxt.text = string.Format(C.c("船长:{0}"), C.c("无"));
			}
			else
			{
				captainTxt.text = string.Format(C.c("船长:{0}"), ProtobufUtils.GetName(ship.captainDetail));
			}
			SetVisible(true, false);
		}
	}
}
