/*
 * Drives one instance entry in a list, switching between an unlocked view and a locked view. The
 * constructor caches text, icon and background nodes from several separate roots and attaches a
 * click listener to the background. ShowData decides the state from whether server info is
 * present: with info, it shows power, icon, name, intro, role and pass count; without it, it shows
 * the unlock requirement instead. Clicks reach the owner's handler only while the entry is
 * unlocked.
 */
using UnityEngine;
using System;
using uihandler;
using messages.down;
using framework.gui;
using framwork.cc;
using managers.data;
using managers;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using TMPro;
using static protobufdata.Param;

namespace fuben.ui
{
	using Fuben = protobufdata.Param.Fuben;
		public class FubenItem : UIItem
		{

				Action<FubenItem> clickHandler;
				Transform txt1T;
				Text txt2;
				Image icon;
				TextMeshProUGUI powerTxt;
				Text tipsTxt;
				Text roleTxt;
				Text rankTxt;
				Text nameTxt;
				public Fuben fuben;
				Text recommendTxt;
				FubenUI.FubenInfo info;
				Transform bg2T;
				Transform bg1T;
				Transform cadai;
				Transform bgIcon;

				/// <summary>
				/// Only txtList goes to the base, so the item's own Find and GetChild search under
				/// it. bgT, iconT, cadaiT, bgIconT and powerT are separate roots used directly.
				/// </summary>
				public FubenItem(Transform bgT, Transform iconT, Transform txtList, Transform cadaiT, Transform bgIconT, Transform powerT, Action<FubenItem> clickItem) : base(txtList)
				{
						clickHandler = clickItem;

						icon = iconT.GetChild(0).GetComponent<Image>();

						bg1T = bgT.Find("bg1");

						txt1T = Find("txt1");

						bgIcon = bgIconT;

						bg2T = bgIcon.Find("bg2");

						cadai = cadaiT;

						nameTxt = txt1T.Find("nameTxt").GetComponent<Text>();

						rankTxt = txt1T.Find("rankTxt").GetComponent<Text>();

						roleTxt = txt1T.Find("roleTxt").GetComponent<Text>();

						tipsTxt = txt1T.Find("tipsTxt").GetComponent<Text>();

						recommendTxt = txt1T.Find("recommendTxt").GetComponent<Text>();

						recommendTxt.text = "推荐：".c();

						powerTxt = powerT.GetComponent<TextMeshProUGUI>();

						txt2 = GetChild<Text>("txt2");

						// An existing UIInteractiveObject is reused rather than a second one being
						// added, and its onClick is replaced, so the last FubenItem built on this
						// background receives its clicks.
						var listener = bgT.gameObject.GetComponent<UIInteractiveObject>();
						if (listener == null) listener = bgT.gameObject.AddComponent<UIInteractiveObject>();
						listener.onClick = OnClick;
				}

				void OnClick()
				{
						// info is null while the entry is locked, so locked entries ignore clicks.
						if (info != null)
						{
								clickHandler(this);
						}
				}

				public void ShowData(Fuben fuben, FubenUI.FubenInfo info)
				{
						this.fuben = fuben;

						this.info = info;

						var isLock = info == null;

						txt1T.gameObject.SetActive(!isLock);

						icon.transform.parent.gameObject.SetActive(!isLock);

						bg1T.gameObject.SetActive(!isLock);

						cadai.gameObject.SetActive(!isLock);

						powerTxt.gameObject.SetActive(!isLock);

						txt2.gameObject.SetActive(isLock);

						// Inside bgIcon, bg2T is the only child shown while locked; every other
						// child is shown only while unlocked.
						for (int i = 0; i < bgIcon.childCount; i++)
						{
								Transform child = bgIcon.GetChild(i);
								child.gameObject.SetActive(child == bg2T ? isLock : !isLock);
						}

						if (isLock)
						{
								// The unlock hint names the instance given by fuben.unlock.id and
								// the count fuben.unlock.num taken from that requirement.
								var fb = FubenData.GetFuben(fuben.unlock.id);

								txt2.text = string.Format("在{0}中连续完美通关{1}次后解锁".c(), fb.name, fuben.unlock.num);
						}
						else
						{
								powerTxt.text = fuben.power.ToString();

								icon.sprite = Proxies.res.GetRes(fuben.resid);

								nameTxt.text = fuben.name;

								tipsTxt.text = fuben.intro;

								// An empty role name shows a placeholder; otherwise the name and
								// server are formatted by DisStyle.
								roleTxt.text = (info.name == string.Empty) ? "无".c() : DisStyle.GetRoleName(info.name, info.server, false);

								rankTxt.text = info.passNum.ToString();
						}

						SetActive(true);
				}

				public void Close()
				{
						SetActive(false);
				}
		}
}
