/*
 * Lays out a scrolling list of the player's captains, one row per captain. A template row (bg,
 * icon and name text) is taken from three sibling groups in the constructor. ShowCaptain sorts the
 * captain list with SortCaptain and clones more template pieces whenever there are more captains
 * than rows. It then fills rows in order, hides unused rows and sizes the scroll content to the
 * captain count. Rows are never destroyed, so the row count only grows across calls.
 */
using messages.down;
using System;
using System.Collections.Generic;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace captain.ui
{
	class CaptainContent:UIItem
	{
		Action<CaptainItem, bool> selectHandler;
		public List<CaptainItem> itemList;
		public int captainNum;
		/// <summary>
		/// Shared by every row's icon and handed to each CaptainItem.
		/// </summary>
		private Transform faceGroup;
		Transform bgGroup;
		Transform baseBg;
		Transform txtGroup;
		Transform baseTxt;
		Transform iconGroup;
		Transform baseIcon;
		/// <summary>
		/// Parent of bgGroup. Its height is set to fit all rows.
		/// </summary>
		RectTransform contentRect;
		/// <summary>
		/// Vertical spacing between rows, in local units.
		/// </summary>
		const float spNum = 123.5f;
		public CaptainContent(Transform transformV, Action<CaptainItem, bool> selectHandler) : base(transformV)
		{
			this.selectHandler = selectHandler;
			bgGroup = Find("bgGroup");
			baseBg = bgGroup.Find("bg");
			txtGroup = Find("txtGroup");
			baseTxt = txtGroup.Find("txt");
			iconGroup = Find("iconGroup");
			baseIcon = iconGroup.Find("icon");
			faceGroup = Find("faceGroup");
			contentRect = bgGroup.parent.GetComponent<RectTransform>();
			itemList = new List<CaptainItem>();

			// Row 0 reuses the template transforms themselves, so ShowCaptain only clones from
			// index 1 on.
			CaptainItem bi = new CaptainItem(
				baseBg, baseIcon, baseTxt, faceGroup, selectHandler);
			itemList.Add(bi);
		}

		public void ShowCaptain()
		{
			var datas = utils.ObjectUtils.Clone(managers.Proxies.captain.captainlist);
			datas.Sort(SortCaptain);
			captainNum = datas.Count;
			int i = datas.Count;
			// Starts at the current row count, so a call adds rows only for captains beyond it.
			for (int j = itemList.Count; j < i; j++)
			{
				// Row j sits j spacings below the template, e.g. row 2 is 247 units lower.
				float y = spNum * j;
				var bgi = GameObject.Instantiate(baseBg, bgGroup, false);
				var icon = GameObject.Instantiate(baseIcon, iconGroup, false);
				var txt = GameObject.Instantiate(baseTxt, txtGroup, false);
				bgi.transform.localScale = new Vector3(1, 1, 1);
				bgi.transform.localPosition = new Vector3(baseBg.transform.localPosition.x, (baseBg.transform.localPosition.y - y), 0);
				icon.transform.localScale = new Vector3(1, 1, 1);
				icon.transform.localPosition = new Vector3(baseIcon.transform.localPosition.x, (baseIcon.transform.localPosition.y - y), 0);
				txt.transform.localScale = new Vector3(1, 1, 1);
				txt.transform.localPosition = new Vector3(baseTxt.transform.localPosition.x, (baseTxt.transform.localPosition.y - y), 0);
				CaptainItem bi = new CaptainItem(
				 bgi, icon, txt, faceGroup, selectHandler);
				itemList.Add(bi);
			}
			// Rows past the captain count are closed, which also clears their captain reference.
			for (int j = 0; j < itemList.Count; j++)
			{
				var bi = itemList[j];
				if (datas.Count > j)
				{
					bi.Show(datas[j]);
				}
				else
				{
					bi.Close();
				}
			}
			// Height equals count × 123.5, e.g. 4 captains give 494. With no captains it is 0 and
			// even the template row is closed.
			contentRect.sizeDelta = new Vector2(contentRect.sizeDelta.x, i * spNum);
		}

		/// <summary>
		/// Captains with capacity 1 come first, then higher quality, then higher id. When both have
		/// capacity 1 they are ordered by quality and id like the rest.
		/// </summary>
		int SortCaptain(CaptainInfo x, CaptainInfo y)
		{
			if (x.capacity == 1 && y.capacity != 1)
				return -1;
			if (y.capacity == 1 && x.capacity != 1)
				return 1;
			if (y.quality == x.quality)
			{
				if (y.id == x.id)
				{ return 0; }
				else
				{
					// Higher ids come first: x.id 7 and y.id 3 return -4, placing x before y.
					return y.id - x.id;
				}
			}
			else
			{
				return y.quality - x.quality;
			}
		}
	}
}
