/***************************************
		类名：CaptainSkillUp

		描述：技能升级

		创建日期：2015-6-8 11:28:03

***************************************/
using UnityEngine;
using static protobufdata.Param;
using captain.model;
using framework.gui;
using framwork.cc;
using uihandler;
using System.Collections.Generic;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using messages.down;
using framework.utils;
using utils;
using System.Linq;
using messages.up;
using IdNum = messages.up.IdNum;

namespace captain
{
	/// <summary>
	/// Panel that upgrades one skill of the current captain. It shows the current and next skill
	/// side by side, the first required book with owned/needed counts, the required captain level
	/// and the fee.
	/// </summary>
	public class CaptainSkillUp:Panel
	{
		private CaptainModel pm;
		private Icon icon;
		private Kungfu kungfu;
		private SkillUp skill0;
		private SkillUp skill1;
		/// <summary>
		/// A lookup item holding only itemsn. It supplies the icon and name and is the key used to
		/// find the real stock.
		/// </summary>
		private UpdateItem item;
		/// <summary>
		/// Number of books taken from the skill's first book entry and sent as the quantity in
		/// ClickUp.
		/// </summary>
		private int need;
		private Text nameTxt;
		private Text numTxt;
		private Text lvTxt;
		private MoneyLabel money;
		public CaptainSkillUp ()
		{
		}

		/// <summary>
		/// pm and kungfu must both be set before the instance Show, which reads kungfu.next_id and
		/// kungfu.book.
		/// </summary>
		public static void Show(CaptainModel pm,Kungfu kungfu)
		{
			CaptainSkillUp p=InitPanel<CaptainSkillUp>("captainskillup",MonoWapper.LayerDistance.Lv2);
			p.pm=pm;
			p.kungfu=kungfu;
			p.Show();
		}

		protected override void InitFace ()
		{
			SetTitle(C.c("升级技能"));
			new XButton(Find("btn"),C.c("提升"),ClickUp,Find("btnTxt"));
			new XButton(Find("rBtn"),C.c("废除"),ClickAnnul,Find("rBtnTxt"));
			Transform faceGroup=Find("faceGroup");
			icon=new Icon(Find("icon"),150,150,faceGroup:faceGroup);
			skill0=new SkillUp(Find("icon0"),Find("name0"),Find("intro0"),faceGroup);
			skill1=new SkillUp(Find("icon1"),Find("name1"),Find("intro1"),faceGroup);
			GetChild<Text>("t0").text=C.c("需要技能书");
			nameTxt=GetChild<Text>("nameTxt");
			lvTxt=GetChild<Text>("lvTxt");
			numTxt=GetChild<Text>("numTxt");
			money=new MoneyLabel(Find("money"),Find("moneyTxt"));
			// The panel becomes visible here, once. Later calls to Show only refresh the content.
			SetVisible();
		}

		private void ClickUp()
		{
			// Resolves the real stock entry by item serial. If none is found, the request is not
			// sent.
			UpdateItem u=managers.Proxies.item.GetItemBySn(item.itemsn);
			if(u==null)
			{
				Alert.ShowNotice(C.c("技能书数量不足"));
				return;
			}
			IdNum id=new IdNum();
			id.id=u.stockId;
			id.num=need;
			// upDone runs once the model reports the upgrade finished.
			pm.UpKungfu(pm.currCaptain.captainid,kungfu.id,id,upDone);
		}

		private void upDone()
		{
			// Advances to the next skill in the chain. Example: with A→B→C, upgrading A makes
			// kungfu B; B still has next_id C, so the panel refreshes. Upgrading B makes kungfu C,
			// whose next_id is 0, so the panel closes.
			kungfu=managers.data.SkillData.GetSkill(kungfu.next_id);
			if(kungfu.next_id!=0)
			{
				this.Show();
			}else
			{
				Close();
			}
		}
		private void ClickAnnul()
		{
			// OkAnnul runs only when the player confirms the dialog.
			Alert.Show(string.Format(C.c("是否要废除技能{0}?"),DisStyle.GetQualityName(kungfu.name,kungfu.quality)),OkAnnul);
		}

		private void OkAnnul()
		{
			pm.Annul(pm.currCaptain.captainid,kungfu.id);
		}

		private void Show()
		{
			// The next skill supplies the level requirement shown in lvTxt; the current skill
			// supplies the fee.
			Kungfu next=managers.data.SkillData.GetSkill(kungfu.next_id);
			skill0.Show(kungfu);
			skill1.Show(next);
			item=new UpdateItem();
			item.itemsn=kungfu.book[0].itemsn;
			need=kungfu.book[0].count;
			icon.ShowData(item);
			nameTxt.text=ProtobufUtils.GetName(item);
			List<UpdateItem> list= managers.Proxies.item.GetItemsBySn(item.itemsn);
			// Adds up counts across every stack with this serial. Stacks of 3 and 4 give 7, so
			// with need 5 the text reads "7/5" in green, and red when short.
			int num= list.Sum(updateItem=>updateItem.count);
			icon.ShowIntro(num);
			numTxt.text=Style.SetColor(num+"/"+need,num>=need?"#00FF00":"#FF0000");
			lvTxt.text=string.Format(C.c("需要船长等级:{0}"),next.level);
			money.ShowMoney(kungfu.fee);
		}
	}

	/// <summary>
	/// One skill column showing the icon, the name coloured by quality, and the intro text.
	/// </summary>
	class SkillUp:UIItem
	{
		private Icon icon;
		private Text txt;
		private Text intro;
		public SkillUp(Transform iconT,Transform nameT,Transform introT,Transform faceGroup):base(iconT)
		{
			icon=new Icon(iconT,150,150,faceGroup:faceGroup);
			txt=nameT.GetComponent<Text>();
			intro=introT.GetComponent<Text>();
		}

		public void Show(Kungfu kungfu)
		{
			icon.ShowData(kungfu);
			txt.text=DisStyle.GetQualityName(kungfu.name,kungfu.quality);
			intro.text=kungfu.intro;
		}
	}
}
