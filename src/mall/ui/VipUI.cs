/*
 * Displays one VIP level at a time, with a title, up to one reward icon per icon slot, a scrolling
 * list of privilege lines and a claim button. ShowVip stores the chosen level and calls
 * pm.VipUI(); InitDone then fills the panel from currLv and the model's vipList. The claim button
 * calls pm.GetVipGift, and GetAwardDone switches the button area to the claimed state. Paging
 * steps through VipData.vipList by the index of currLv. The privilege lines are VipItem pairs
 * cloned from the first background and text nodes, and they are reused from one level to the next.
 */
namespace mall.ui
{
	using System;
	using System.Collections.Generic;
	using Param=protobufdata.Param;
	using VipModel=mall.model.VipModel;
	using C=framwork.cc.C;
	using CMD=messages.CMD;
	using PageUI=uihandler.PageUI;
	using Icon=uihandler.Icon;
	using UIItem=uihandler.UIItem;
	using XButton=uihandler.XButton;
	using ObjectUtils=utils.ObjectUtils;

	using RectTransform=UnityEngine.RectTransform;
	using Text=UnityEngine.UI.Text;
	using Button=UnityEngine.UI.Button;
	using Transform=UnityEngine.Transform;
	using Vector2=UnityEngine.Vector2;
	using Vector3=UnityEngine.Vector3;
	using Debug=UnityEngine.Debug;
	using Quaternion=UnityEngine.Quaternion;
	using UnityEvent=UnityEngine.Events.UnityEvent;
	using UnityAction=UnityEngine.Events.UnityAction;
	using Component=UnityEngine.Component;
	using Vector4=UnityEngine.Vector4;
	using Object=UnityEngine.Object;
	using Color=UnityEngine.Color;

	public class VipUI:UIItem
	{

		private RectTransform contentRect;
		private Transform bgGroup;
		private Transform bgBase;
		private Transform txtG;
		private Transform txtBase;
		public Param.Vip currLv;
		/// <summary>
		/// Row pitch: row i sits i*73 below the template row, and the content height is the line
		/// count times 73.
		/// </summary>
		private const float spNum=73f;
		/// <summary>
		/// Row cache. Index 0 wraps the template nodes themselves. The list only grows, and rows
		/// beyond the current level's line count are hidden rather than destroyed.
		/// </summary>
		private List<VipItem> itemList=new List<VipItem>();
		private PageUI page;
		private VipModel pm;
		private List<Icon> iconList;
		private Text titleTxt;
		private Button btn;
		private Text btnTxt;
		private Text t0;
		public VipUI(Transform transformV):base(transformV)
		{
			// The model receives GetAwardDone and InitDone as its callbacks. It is created first
			// so that later ShowVip and claim calls can use it.
			this.pm=new VipModel(this.GetAwardDone,this.InitDone);
			var content=this.Find("items/view/content");
			this.contentRect=content.GetComponent<RectTransform>();
			this.bgGroup=content.Find("powerG");
			this.bgBase=bgGroup.GetChild(0);
			this.txtG=content.Find("txtG");
			this.txtBase=txtG.GetChild(0);
			var item=new VipItem(bgBase,txtBase);
			this.itemList.Add(item);

			this.page=new PageUI(this.Find("page"),this.PrevHandler,this.NextHandler,null,null);
			this.t0=this.GetChild<Text>("t0");
			this.t0.text=C.c("可领取");
			this.titleTxt=this.GetChild<Text>("titleTxt");
			this.btnTxt=this.GetChild<Text>("btnTxt");
			this.btn=this.GetChild<Button>("btn");
			this.btn.onClick.AddListener(this.ClickGetAward);

			var faceGroup=this.Find("faceGroup");
			var iconG=this.Find("iconG");
			var iconTxtG=this.Find("iconTxtG");
			this.iconList=new List<Icon>(iconG.childCount);
			// Icon i pairs child i of iconG with child i of iconTxtG, so iconTxtG needs at least
			// as many children as iconG.
			for(int i=0,l=iconG.childCount;i<l;i++){
				var thereItem=new Icon(iconG.GetChild(i),100,100,iconTxtG.GetChild(i),faceGroup);
				this.iconList.Add(thereItem);
			}
		}

		private void ClickGetAward(){
			this.pm.GetVipGift(this.currLv.level);
		}

		private void GetAwardDone(){
			this.ShowAward(true);
		}

		private void PrevHandler(){
			// Finds the current level's position in the list and steps back one. Page numbers
			// given to UpdatePage are list indices, the same scheme Show uses.
			int index=managers.data.VipData.vipList.IndexOf(this.currLv);
			index--;
			this.page.UpdatePage(index,this.page.pagecount,1);
			this.ShowVip(managers.data.VipData.vipList[index]);
		}

		private void NextHandler(){
			int index=managers.data.VipData.vipList.IndexOf(this.currLv);
			index++;
			this.page.UpdatePage(index,this.page.pagecount,1);
			this.ShowVip(managers.data.VipData.vipList[index]);
		}

		public void Show(){
			this.SetActive(true);
			if(this.currLv==null){
				// Runs only while no level has been viewed yet, so a reopen keeps the last viewed
				// level. A player at VIP 0 opens on level 1; any other player opens on their own
				// level.
				Param.Vip vip=managers.data.VipData.GetDataByVipLevel(managers.Proxies.player.vo.vipLevel==0?1:managers.Proxies.player.vo.vipLevel);
				this.ShowVip(vip);
				// The page is the list index and the page count is Count-1, so pages here are
				// zero-based.
				this.page.UpdatePage(managers.data.VipData.vipList.IndexOf(this.currLv),managers.data.VipData.vipList.Count-1,1);
			}
		}
		
		public void ShowVip(Param.Vip vip){
			// Selecting the level already shown does nothing, so no reload is requested.
			if(this.currLv==vip)
				return;
			this.currLv=vip;
			this.pm.VipUI();
		}

		private void InitDone(){
			// If the model's vipList contains this level, the button area takes the same state
			// GetAwardDone sets after a claim.
			bool bl=this.pm.vipList.Contains(this.currLv.level);
			this.ShowAward(bl);
			this.titleTxt.text=String.Format(C.c("VIP{0} 特权"),this.currLv.level);
			//icon
			for(int i=0;i<this.iconList.Count;i++){
				Icon icon=iconList[i];
				if(this.currLv.item.Count>i){
					Param.ItemCount item=this.currLv.item[i];
					var uIcon=new messages.down.UpdateItem();
					uIcon.itemsn=item.itemsn;
					uIcon.count=item.count;
					icon.ShowData(uIcon);
					icon.gameObject.SetActive(true);
				}else{
					icon.gameObject.SetActive(false);
				}
			}

			int itemCount=this.currLv.intro.Count;
			// Creates only the rows the cache lacks. For example, with 1 cached row and 4 lines,
			// rows 1 to 3 are cloned at offsets 73, 146 and 219 below the template.
			for(int i=itemList.Count;i<itemCount;i++){
				var spy=i*spNum;
				string intro=this.currLv.intro[i];
				// The clones keep their world position on reparenting, then the lines below
				// overwrite their local positions.
				var item1=Object.Instantiate(this.bgBase,this.bgGroup,true) as Transform;
				var txtItem=Object.Instantiate(this.txtBase,this.txtG,true) as Transform;
				item1.transform.localPosition=new Vector3(this.bgBase.transform.localPosition.x,this.bgBase.transform.localPosition.y-spy,0f);
				txtItem.transform.localPosition=new Vector3(this.txtBase.transform.localPosition.x,this.txtBase.transform.localPosition.y-spy,0f);
				var item=new VipItem(item1,txtItem);
				this.itemList.Add(item);
				item.Show(intro);
			}
			// The content height fits the current level exactly; for example, 4 lines give 292.
			float sp=itemCount*spNum;
			this.contentRect.sizeDelta=new Vector2(this.contentRect.sizeDelta.x,sp);
			for(int i=0;i<itemList.Count;i++){
				VipItem item=itemList[i];
				if(this.currLv.intro.Count>i){
					// Cached rows up to the line count get text from ObjectUtils.ToString of the
					// level and the line, and the rest are hidden. A level with fewer lines than
					// an earlier one therefore shows no stale rows.
					item.Show(ObjectUtils.ToString(this.currLv,this.currLv.intro[i]));
				}else{
					item.Close();
				}
			}
		}

		private void ShowAward(bool bl){
			// b is true when the player has reached this level. The button and t0 show only if the
			// level is reached and bl is false. btnTxt shows for any reached level, white in one
			// state and green in the other. Levels above the player's level hide all three.
			bool b=this.currLv.level<=managers.Proxies.player.vo.vipLevel;
			this.btn.gameObject.SetActive(!bl&&b);
			this.t0.gameObject.SetActive(!bl&&b);
			this.btnTxt.gameObject.SetActive(b);
			if(b){
				if(!bl){
					this.btnTxt.text=C.c("领取");
					this.btnTxt.color=Color.white;
				}else{
					this.btnTxt.text=C.c("已领取");
					this.btnTxt.color=Color.green;
				}
			}
		
		}

		public void Close(){
			this.SetActive(false);
		}
	}


	/// <summary>
	/// Keeps a background node and a text node that are shown and hidden together as one privilege
	/// row.
	/// </summary>
	class VipItem{
		Transform bg;
		Text txt;
		public VipItem(Transform bg,Transform txtT){
			this.bg=bg;
			this.txt=txtT.GetComponent<Text>();
		}

		public void SetActive(bool bl){
			this.bg.gameObject.SetActive(bl);
			this.txt.gameObject.SetActive(bl);
		}

		public void Show(string intro){
			this.txt.text=intro;
			this.SetActive(true);
		}

		public void Close(){
			this.SetActive(false);
		}
	}
}
