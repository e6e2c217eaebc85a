/*
 * Shows the activity menu panel with two buttons, one per activity list. OnLive checks whether
 * each list is empty, grays the matching button and toggles its indicator. The click handlers then
 * use those flags either to show a notice or to open the weekly or limited activity view.
 */
using framework.gui;
using uihandler;
using UnityEngine.UI;
using managers;
using framework.utils;
using framwork.cc;


/**
 * 活动界面
 */
namespace act
{ 
	public class ActMenu : Panel
	{
		public static void Show()
		{
			Panel.InitPanel<ActMenu>("actMenu", MonoWapper.LayerDistance.Lv1);
		}

		private bool btn0Close;
		private bool btn1Close;
		
		protected override void InitFace()
		{
			SetTitle("活动菜单");
			GetChild<Button>("btn0").onClick.AddListener(ClickBtn0);
			GetChild<Button>("btn1").onClick.AddListener(ClickBtn1);
			SetVisible(true, false);
		}

		protected override void OnLive()
		{
			// The flags are refreshed here, not in InitFace, so each click sees the list counts
			// read at the most recent OnLive.
			btn0Close = Proxies.act.actlist.Count == 0;
			btn1Close = Proxies.act.timedActData.actlist.Count == 0;
			
			Style.SetGray(GetChild<Image>("btn0"), btn0Close);
			Style.SetGray(GetChild<Image>("btn1"), btn1Close);

			Find("point0").gameObject.SetActive(Proxies.act.HasOpenAct());
			// The second indicator also lights when the player's timed login status is 1, even if
			// no limited activity is open.
			Find("point1").gameObject.SetActive(Proxies.act.HasLimitOpenAct() || Proxies.player.vo.timedLoginStatus == 1);
		}

		void ClickBtn0()
		{
			if (btn0Close)
			{
				Alert.ShowNotice(C.c("目前未开放活动"));
				return;
			}
			
			Proxies.menu.ShowWeekAct();
		}

		void ClickBtn1()
		{
			if (btn1Close)
			{
				Alert.ShowNotice(C.c("目前未开放活动"));
				return;
			}
			
			Proxies.menu.ShowLimitAct();
		}
	}
}
