/*
 * Runs a leaderboard panel with five tabs. Choosing a tab maps its index to a server rank type,
 * requests page 1 through RankModel and relabels the column headers. RankModel.rankDone delivers
 * each reply to RankDone, which fills the rows and the page control. RankDone also works out which
 * page holds the player, for the "view self" button. The page buttons and the self button all
 * re-request with the current type.
 */
namespace rank
{
	using RankModel=rank.model.RankModel;
	using service.events;
	using messages;
	using List=System.Collections.Generic.List<rank.ui.RankItemUI>;
	using framework.gui;
	using Icon=uihandler.Icon;
	using Mathf=UnityEngine.Mathf;
	using Object=UnityEngine.Object;
	using Text=UnityEngine.UI.Text;
	using Button=UnityEngine.UI.Button;
	using Transform=UnityEngine.Transform;
	using RectTransform=UnityEngine.RectTransform;
	using Vector3=UnityEngine.Vector3;
	using Color=UnityEngine.Color;
	using Vector2=UnityEngine.Vector2;
	using UnityAction=UnityEngine.Events.UnityAction;
	using Param=protobufdata.Param;
	using framwork.cc;
	using framework.utils;
	using managers;
	using of=messages.CMD;
	using framework.service;
	using XButton=uihandler.XButton;
	using TabGroup=uihandler.TabGroup;
	using PageUI=uihandler.PageUI;
	using uihandler;
	using CMD=messages.CMD;
	using rank.ui;

	public class Rank : Panel{
		TabGroup tab;
		int[] rankType;
		int currType;
		List rankList;
		PageUI page;
		RankModel pm=new RankModel();
		Text[] titleList;
		private Transform titleGroup;
		private string[][] titles;
		private int myPage;
		public Rank(){}
		
		public static void Show(){
			InitPanel<Rank>("rank",LayerDistance.Lv1);
		}
		
		protected override void InitFace ()
		{
			this.SetTitle(C.c("排名"));
			// Must be set before the first request, which tab.Select at the end of InitFace sends.
			pm.rankDone=this.RankDone;
			this.tab=new TabGroup(Find("tab"),this.SelectTab,this.Find("tabTxt"),null);
			new XButton(Find("myBtn"),C.c("查看自己"),ClickMy ,Find("myBtnTxt"));

			string[] rankTitle=new string[]{C.c("战力排名"),C.c("贸易排名"),C.c("战斗排名"),C.c("船只排名"),C.c("船长排名")};
			// Parallel to rankTitle and titles: tab 0 requests type 6, tab 4 requests type 4.
			rankType=new int[]{6,7,5,3,4};

			titles=new string[][]{
				new string[]{
					C.c("排名"),C.c("玩家"),C.c("战力"),C.c("最强船只"),C.c("最强船长"),
					C.c("等级"),C.c("势力"),C.c("公会"),C.c("操作")
				},
				new string[]{
					C.c("排名"),C.c("玩家"),C.c("战力"),C.c("累计获利"),C.c("舰队货舱数"),
					C.c("等级"),C.c("势力"),C.c("公会"),C.c("操作")
				},
				new string[]{
					C.c("排名"),C.c("玩家"),C.c("战力"),C.c("公海PK次数"),C.c("救援次数"),
					C.c("胜率"),C.c("势力"),C.c("公会"),C.c("操作")
				},
				new string[]{
					C.c("排名"),C.c("船只"),C.c("战力"),C.c("所属玩家"),C.c("船长"),
					C.c("等级"),C.c("势力"),C.c("公会"),C.c("操作")
				},
				new string[]{
					C.c("排名"),C.c("船长"),C.c("战力"),C.c("所属玩家"),C.c("技能"),
					C.c("等级"),C.c("势力"),C.c("公会"),C.c("操作")
				}
			};
			this.titleGroup=Find("titleG");
			var txtList=Find("txtListG");
			var btn=Find("btnG");
			this.rankList=new List(txtList.childCount);
			for(int i=0;i<txtList.childCount;i++){
				var item=new RankItemUI(txtList.GetChild(i),btn.GetChild(i));
				this.rankList.Add(item);
			}

			this.page=new PageUI(Find("page"),this.PrevHandler,this.NextHandler,null,Find("pageTxt"));
			this.tab.SetData(rankTitle,224f,0f);
			// Selecting tab 0 runs SelectTab and sends the first request.
			this.tab.Select(0,false);
		}

		private void ClickMy(){
			// A myPage of 0 means the player has no rank.
			if(myPage>0){
				this.pm.RankList(this.currType,myPage);
			}else{
				Alert.ShowNotice("你暂未进入排名");
			}
		}

		private void PrevHandler(){
			this.pm.RankList(this.currType,this.page.pagenum-1);
		}

		private void NextHandler(){
			this.pm.RankList(this.currType,this.page.pagenum+1);
		}

		private void SelectTab(int idx){
			this.currType=this.rankType[idx];
			this.pm.RankList(this.currType,1);
			var tp=this.titles[idx];
			// Header i takes entry i of the tab's title set, and each set has nine entries.
			for(int i=0;i<this.titleGroup.childCount;i++){
				this.titleGroup.GetChild(i).GetComponent<Text>().text=tp[i];
			}
		}

		private void RankDone(messages.down.RankList data){
			if(data.userorder>0){
				// The player's page is ceil(order / rows per page); for example, 10 rows and order
				// 23 give page 3.
				this.myPage=Mathf.CeilToInt(data.userorder*1f/this.rankList.Count);
			}else{
				this.myPage=0;
			}
			this.page.UpdatePage(data.pagenum,data.pagecount,1);
			for(int i=0;i<this.rankList.Count;i++){
				var item=this.rankList[i];
				// Rows beyond the returned list are hidden.
				item.SetActive(data.ranklist.Count>i);
				if(data.ranklist.Count>i){
					var item1=data.ranklist[i];
					item.ShowData(item1,data.type);
				}
			}
			// The panel becomes visible only after data arrives.
			SetVisible(true,false);
		}
	}
}
