/*
 * Shows a panel for a unit tapped in the scene. Show stores the unit's id, OnLive asks for its
 * scene watch data, and WatchDone fills the role block and up to five ship rows before making the
 * panel visible. The role block's buttons call ClickBtn with 0, 1 or 2 to rob, help or watch that
 * id, and the panel then closes.
 */
using System.Collections.Generic;
using framework.gui;
using framwork.cc;
using managers;
using messages.down;
using roleinfo.ui;
using UnityEngine;
using UnityEngine.UI;

namespace roleinfo
{
	/// <summary>
	/// A tapped scene unit: its role and fleet, with attack, rescue or watch.
	/// </summary>
	public class RoleInfo : Panel
	{
		private int id;
		private RoleInfoItem info;
		private List<RoleShipItem> shipList;

		public static void Show(int id)
		{
			RoleInfo p = InitPanel<RoleInfo>("roleInfo", MonoWapper.LayerDistance.Lv1);
			p.id = id;
		}

		protected override void InitFace()
		{
			SetTitle(C.c("查看"));
			Transform faceGroup = Find("faceGroup");
			info = new RoleInfoItem(Find("info"), Find("camp"), Find("btnG"), Find("icon"), faceGroup, ClickBtn);
			GetChild<Text>("t0").text = C.c("船只");
			GetChild<Text>("t1").text = C.c("船长");
			GetChild<Text>("t2").text = C.c("战力");
			// One row per ship of a fleet, which holds at most five.
			Transform txtListG = Find("txtListG");
			Transform bgG = Find("bgG");
			shipList = new List<RoleShipItem>(5);
			// Capacity is exactly the five given to the constructor, so five rows are built from
			// the first five children of each group.
			for (int i = 0; i < shipList.Capacity; i++)
			{
				shipList.Add(new RoleShipItem(txtListG.GetChild(i), bgG.GetChild(i)));
			}
		}

		protected override void OnLive()
		{
			Proxies.role.SceneWatch(id, WatchDone);
		}

		protected override void OnDead()
		{
			SetVisible(false, false);
		}

		private void WatchDone(SceneWatch data)
		{
			info.ShowData(data);
			for (int i = 0; i < shipList.Count; i++)
			{
				RoleShipItem item = shipList[i];
				// Rows past the fleet's ship count are hidden; three ships leave rows 3 and 4
				// hidden.
				item.SetActive(data.shiplist.Count > i);
				if (data.shiplist.Count > i)
				{
					item.Show(data.shiplist[i]);
				}
			}
			SetVisible(true, false);
		}

		private void ClickBtn(int type)
		{
			switch (type)
			{
				case 0:
					Proxies.role.Rob(id);
					break;
				case 1:
					Proxies.role.Help(id);
					break;
				case 2:
					Proxies.role.Look(id);
					break;
			}
			// Every type, including one not listed, closes the panel.
			Close();
		}
	}
}
