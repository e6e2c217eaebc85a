/*
 * One row in the captain list, built from three separate transforms (background, icon, name text)
 * that are shown and hidden together. It stores the captain it displays, and a click passes the
 * row itself and false to the selection callback.
 */
using System;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace captain.ui
{
	public class CaptainItem:UIItem
	{
		Icon icon;
		Text nameTxt;
		public messages.down.CaptainInfo captain;
		private Action<CaptainItem, bool> selectCaptain;
		public CaptainItem(Transform bgT, Transform iconT, Transform txtT,Transform faceGroup, Action<CaptainItem, bool> selectFunc) : base(bgT)
		{
			icon = new Icon(iconT, 100, 100, null, faceGroup);
			nameTxt = txtT.GetComponent<Text>();
			selectCaptain = selectFunc;
			// Rows start hidden until Show gives them a captain.
			SetActive(false);
			UseClick();
		}

		/// <summary>
		/// The pieces live under different parents, so each has to be toggled on its own.
		/// </summary>
		public override void SetActive(bool bl)
		{
			gameObject.SetActive(bl);
			icon.SetActive(bl);
			nameTxt.gameObject.SetActive(bl);
		}

		protected override void OnClickHandler()
		{
			selectCaptain(this, false);
		}

		public void Close()
		{
			SetActive(false);
			// Clearing the captain leaves a closed row with no stale data for the selection
			// handler.
			captain = null;
		}

		public void Show(messages.down.CaptainInfo captain)
		{
			this.captain = captain;
			if (captain.capacity == 1)
				nameTxt.text = uihandler.DisStyle.GetQualityName(captain.name, captain.quality);
			else
			{
				var hero = managers.data.CaptainData.GetCommando(captain.id);
				nameTxt.text = uihandler.DisStyle.GetQualityName(hero.name, captain.quality);
			}
			icon.ShowData(captain);
			SetActive(true);
		}
	}
}
