/***************************************
		类名：CaptainSkillStudy

		描述：学习技能

		创建日期：2015-5-19 9:56:15

***************************************/
using UnityEngine;
using framework.utils;
using static protobufdata.Param;
using captain.model;
using System.Collections.Generic;
using System;
using framework.gui;
using framwork.cc;
using messages.down;
using utils;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using uihandler;
using captain.ui;

namespace captain
{
	/// <summary>
	/// Panel that lists the player's skill books as rows in a scroll view. Picking a row moves a
	/// highlight onto it, and the learn button sends that book to the current captain.
	/// </summary>
	public class CaptainSkillStudy:Panel
	{
		private CaptainModel pm;
		/// <summary>
		/// The list only grows: rows created for an earlier, longer list are kept and closed rather
		/// than destroyed. Index 0 always wraps the template row from the prefab.
		/// </summary>
		private List<SkillItemUI> itemList;
		/// <summary>
		/// Highlight that SelectItem moves onto the selected row's position. It is hidden when
		/// nothing is selected.
		/// </summary>
		private Transform shineIcon;
		private SkillItemUI currItem;
		private Text tips;
		private XButton btn;
		private Transform bgGroup;
		private Transform baseBg;
		private Transform txtGroup;
		private Transform baseTxtList;
		private Transform iconGroup;
		private Transform baseIcon;
		private Transform faceGroup;
		private Transform moneyGroup;
		private Transform baseMoney;
		private RectTransform contentRect;
		public CaptainSkillStudy ()
		{
		}
		/// <summary>
		/// Vertical distance between rows in content-local units. Row i sits spNum*i below the
		/// template, so row 2 is 271 units lower.
		/// </summary>
		private float spNum=135.5f;
		/// <summary>
		/// pm has to be assigned before the instance Show runs, because ClickLearn later reads
		/// pm.currCaptain.
		/// </summary>
		public static void Show(CaptainModel pm)
		{
			CaptainSkillStudy p=InitPanel<CaptainSkillStudy>("captainskillstudy",MonoWapper.LayerDistance.Lv2);
			p.pm=pm;
			p.Show();
		}
		protected override void InitFace ()
		{
			SetTitle(C.c("学习技能"));
			GetChild<Text>("t0").text=C.c("名称");
			GetChild<Text>("t1").text=C.c("等级要求");
			GetChild<Text>("t2").text=C.c("数量");
			GetChild<Text>("t3").text=C.c("学习费用");
			btn=new XButton(Find("btn"),C.c("学习"),ClickLearn);
			tips=GetChild<Text>("tips");
			tips.text=C.c("没有任何技能书");
			itemList=new List<SkillItemUI>();
			Transform content=Find("items/view/content");
			shineIcon=content.Find("shineIcon");
			contentRect=content.GetComponent<RectTransform>();
			bgGroup=content.Find("bgGroup");
			baseBg=bgGroup.Find("bg");
			txtGroup=content.Find("txtGroup");
			baseTxtList=txtGroup.Find("txtList");
			iconGroup=content.Find("iconGroup");
			baseIcon=iconGroup.Find("icon");
			faceGroup=content.Find("faceGroup");
			moneyGroup=content.Find("moneyGroup");
			baseMoney=moneyGroup.Find("money");

			// Registering the template row as item 0 means the cloning loop in Show starts at
			// index 1, so the first clone gets an offset of 135.5.
			itemList.Add(new SkillItemUI(baseBg,baseIcon,baseTxtList,baseMoney,faceGroup,SelectItem));
		}
		
		private void Show()
		{
			// Fetches every stored item of type 31 and orders it with SortItem before it is bound
			// to rows.
			List<UpdateItem> list= managers.Proxies.item.GetItemByType(31);
			list.Sort(SortItem);
			int ic=list.Count;
			// Only the missing rows are cloned. With 4 books and 1 existing row, rows 1 to 3 are
			// created; if enough rows already exist, the loop does nothing.
			for (int i = itemList.Count; i < ic; i++) {
				Transform bg=UnityEngine.Object.Instantiate(baseBg,bgGroup,false);
				Transform icon=UnityEngine.Object.Instantiate(baseIcon,iconGroup,false);
				Transform txt=UnityEngine.Object.Instantiate(baseTxtList,txtGroup,false);
				Transform money=UnityEngine.Object.Instantiate(baseMoney,moneyGroup,false);
				float y=spNum*i;
				// Each clone gets unit scale and is placed at the template's local x, shifted down
				// by y. Bg, icon, text and money groups are offset the same way so one row stays
				// aligned across the four layers.
				bg.transform.localScale=new Vector3(1,1,1);
				bg.transform.localPosition=new Vector3(baseBg.transform.localPosition.x,baseBg.transform.localPosition.y-y,0);
				icon.transform.localScale=new Vector3(1,1,1);
				icon.transform.localPosition=new Vector3(baseIcon.transform.localPosition.x,baseIcon.transform.localPosition.y-y,0);
				txt.transform.localScale=new Vector3(1,1,1);
				txt.transform.localPosition=new Vector3(baseTxtList.transform.localPosition.x,baseTxtList.transform.localPosition.y-y,0);
				money.transform.localScale=new Vector3(1,1,1);
				money.transform.localPosition=new Vector3(baseMoney.transform.localPosition.x,baseMoney.transform.localPosition.y-y,0);

				itemList.Add(new SkillItemUI(bg,icon,txt,money,faceGroup,SelectItem));
			}
			// Every row is visited, not just the new ones. Rows past the book count are closed, so
			// stale rows from a previous call disappear.
			for (int i = 0; i < itemList.Count; i++) {
				SkillItemUI item=itemList[i];
				if(list.Count>i)
				{
					item.Show(list[i]);
				}else
				{
					item.Close();
				}
			}
			// Content height covers exactly the books shown. For example, 4 books give 542 units,
			// and an empty list gives height 0.
			contentRect.sizeDelta=new Vector2(contentRect.sizeDelta.x,ic*spNum);
			// Defaults to the first (highest-level) book. With no books, selecting null shows the
			// "no skill book" tip and hides the button.
			if(list.Count>0)
			{
				SelectItem(itemList[0]);
			}else
			{
				SelectItem(null);
			}
			SetVisible();
		}

		/// <summary>
		/// Sorts descending, first by require_level and then by itemsn, because each result is y
		/// minus x. Levels 10 and 20 put the level-20 book first.
		/// </summary>
		private int SortItem(UpdateItem x,UpdateItem y)
		{
			if(y.data.require_level==x.data.require_level)
			{
				if(y.itemsn==x.itemsn)
				{
					return 0;
				}
				return y.itemsn-x.itemsn;
			}
			return y.data.require_level-x.data.require_level;

		}
		
		private void SelectItem(SkillItemUI item)
		{
			// Clicking the already selected row does nothing. A null selection always passes
			// through, so the empty state is always reapplied.
			if(currItem==item&&item!=null)return;
			currItem=item;
			tips.gameObject.SetActive(currItem==null);
			btn.SetActive(currItem!=null);
			if(currItem!=null)
			{
				// Copies the row's world position so the highlight lands over the selected row.
				shineIcon.position=item.transform.position.Clone();
			}
			shineIcon.gameObject.SetActive(currItem!=null);

		}

		/// <summary>
		/// Reached only from the learn button, which is visible only while currItem is non-null. It
		/// first checks the book count against require_kungfu, then the player's roleLevel against
		/// require_level. Example: count 2 with require_kungfu 3 gives the shortage notice. When
		/// both checks pass, require_kungfu books from that stock are sent to Study.
		/// </summary>
		private void ClickLearn()
		{
			UpdateItem u=currItem.updateItem;
			if(u.count<u.data.require_kungfu)
			{
				Alert.ShowNotice(C.c("技能书数量不足"));
			}else if(u.data.require_level>managers.Proxies.player.vo.roleLevel)
			{
				Alert.ShowNotice(C.c("玩家等级不足"));
			}else
			{
				pm.Study(pm.currCaptain.captainid,u.stockId,u.data.require_kungfu);
			}
		}
		
	}
}
