namespace rank.ui
{
	using System.Collections.Generic;
	using framwork.cc;
	using framework.utils;
	using managers;
	using managers.constant;
	using managers.data;
	using uihandler;
	using RankInfo=messages.down.RankList.RankInfo;
	using RankMax=messages.down.RankList.RankMax;
	using Text=UnityEngine.UI.Text;
	using Transform=UnityEngine.Transform;

	/// <summary>
	/// One leaderboard row. Its eight texts are read by child order and line up with the titleG
	/// headers; the ninth header, 操作, is the row's button, which sits in the separate btnG group.
	/// </summary>
	public class RankItemUI : UIItem{
		Text[] txtList;
		XButton btn;
		RankInfo info;
		int type;

		public RankItemUI(Transform txtT,Transform btnT):base(txtT){
			txtList=new Text[8];
			for(int i=0;i<txtList.Length;i++){
				txtList[i]=transform.GetChild(i).GetComponent<Text>();
			}
			btn=new XButton(btnT,null,ClickBtn);
		}

		/// <summary>
		/// type is the server rank type: 6 power, 7 trade, 5 fights, 3 ships, 4 captains.
		/// </summary>
		public void ShowData(RankInfo info,int type){
			this.info=info;
			this.type=type;
			txtList[0].text=info.rank.ToString();
			txtList[2].text=info.power.ToString();
			txtList[6].text=CampType.GetCampName(info.campid);
			txtList[7].text=info.guildname;
			string roleName=DisStyle.GetRoleName(info.rolename,null,true);
			switch(type){
				case 6:
					txtList[1].text=roleName;
					txtList[3].text=GetShipName(info.shipmax);
					txtList[4].text=GetCaptainName(info.captainmax);
					txtList[5].text=info.roleLevel.ToString();
					break;
				case 7:
					txtList[1].text=roleName;
					txtList[3].text=DisStyle.GetSimpleNum(info.value);
					txtList[4].text=info.value2.ToString();
					txtList[5].text=info.roleLevel.ToString();
					break;
				case 5:
					txtList[1].text=roleName;
					txtList[3].text=info.value.ToString();
					txtList[4].text=info.value2.ToString();
					txtList[5].text=info.value3+"%";
					break;
				case 3:
					var ship=ShipData.GetShipById(info.id);
					txtList[1].text=DisStyle.GetQualityName(ship.name,info.quality);
					txtList[3].text=roleName;
					txtList[4].text=GetCaptainName(info.captainmax);
					txtList[5].text=info.value.ToString();
					break;
				case 4:
					txtList[1].text=ProtobufUtils.GetCaptainName(info.capacity==1?info.rolename:string.Empty,info.id,info.capacity,info.quality);
					txtList[3].text=roleName;
					var skills=new List<string>(info.kungfulist.Count);
					foreach(int id in info.kungfulist){
						var skill=SkillData.GetSkill(id);
						skills.Add(DisStyle.GetQualityName(skill.name,skill.quality));
					}
					txtList[4].text=string.Join(",",skills.ToArray());
					txtList[5].text=info.value.ToString();
					break;
			}
			// Ship and captain rows open that ship or captain; player rows start a private message,
			// which the player's own row does not offer.
			if(type==3||type==4){
				btn.SetLabel(C.c("查看"));
				btn.SetActive(true);
			}else{
				btn.SetLabel(C.c("私聊"));
				btn.SetActive(info.server!=Proxies.player.vo.server||info.rolename!=Proxies.player.vo.name);
			}
		}

		private string GetShipName(RankMax max){
			if(max==null)return C.c("无");
			var ship=ShipData.GetShipById(max.id);
			return DisStyle.GetQualityName(ship.name,max.quality);
		}

		/// <summary>
		/// Capacity 1 is the role's own captain, named after the role.
		/// </summary>
		private string GetCaptainName(RankMax max){
			if(max==null)return C.c("无");
			return ProtobufUtils.GetCaptainName(max.capacity==1?info.rolename:string.Empty,max.id,max.capacity,max.quality);
		}

		private void ClickBtn(){
			if(type==3){
				Proxies.menu.ShowShipInfo(info.roleid,info.assignedId);
			}else if(type==4){
				Proxies.menu.ShowCaptainInfo(info.roleid,info.assignedId);
			}else{
				Proxies.menu.ShowPrivateMsg(info.rolename,info.server);
			}
		}

		public override void SetActive(bool bl){
			base.SetActive(bl);
			btn.SetActive(bl);
		}
	}
}
