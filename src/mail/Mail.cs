/*
 * Runs a mailbox panel with three main tabs. Index 0 shows notices, 1 shows mail and 2 shows
 * private messages; each has a scrolling list of sub-tabs and a shared body view. Choosing a main
 * tab asks MailModel for that list. The model's callbacks rebuild the sub-tabs through ShowData
 * and select one. Selecting a sub-tab marks it read locally, requests its content, recounts unread
 * items and moves the unread alert dot. privateName and privateServer, set by ShowPrivateMsg, are
 * consumed by the next MsgDone, which opens that conversation. An "更新邮件状态" listener is added in
 * OnLive, removed in OnDead, and reloads the open list.
 */
using System;
using com.jallevia.events;
using framwork.cc;
using managers;
using messages.down;
using uihandler;
using framework.gui;
using UnityEngine;
using messages.up;
using System.Linq;
using utils;
using mail.ui;
using mail.model;

namespace mail
{
		public class Mail : framework.gui.Panel
		{
				public bool ShowNotice;
				TabGroup mainTab;
				/// <summary>
				/// Height of one sub-tab row; ShowData passes it as the list spacing and multiplies
				/// it by the row count to size the content.
				/// </summary>
				const float spNum = 55;

				TabGroup tab;

				RectTransform contentRect;

				MailBodyUI body;

				MailModel pm = new MailModel();

				XButton btnDelAll;

				Transform alertPoint;

				string privateName;
				string privateServer;

				public Mail()
				{

				}

				public static void Show()
				{
						InitPanel<Mail>("mail", MonoWapper.LayerDistance.Lv1);
				}

				public static void ShowPrivateMsg(string name, string server)
				{
						var v = InitPanel<Mail>("mail", MonoWapper.LayerDistance.Lv1);
						v.privateName = name;
						v.privateServer = server;
				}

				public static void ShowSysNotice(MonoWapper.LayerDistance lv)
				{
						var v = InitPanel<Mail>("mail", lv);
						v.ShowNotice = true;
				}

				protected override void InitFace()
				{
						SetTitle("公告".c());

						// The model callbacks are wired once here, before any request is sent from
						// SelectMainTab.
						pm.mailDone = MailDone;
						pm.mailReadDone = MailReadDone;

						pm.noticeDone = NoticeDone;

						pm.msgDone = MsgDone;
						pm.msgDelDone = MsgDelDone;
						pm.msgReadDone = MsgReadDone;
						pm.checkOk = CheckRole;
						alertPoint = Find("alertPoint");
						mainTab = new TabGroup(Find("mainTab"), SelectMainTab, Find("mainTabTxtG"));
						var titles = new string[] { "公告".c(), "邮件".c(), "私信".c() };
						mainTab.SetData(titles);

						body = new MailBodyUI(transform, pm);

						contentRect = GetChild<RectTransform>("tabs/view/content");
						tab = new TabGroup(contentRect.Find("tabG"), SelectTab, contentRect.Find("tabTxt"), contentRect.Find("alert"));

						btnDelAll = new XButton(Find("btnDelAll"), "批量删除".c(), ClickDelAll, Find("btnDelAllTxt"));
				}

				protected override void OnLive()
				{
						// ShowNotice forces tab 0 and is reset so it applies once. Otherwise the
						// order is: a pending private target, then unread mail, then unread
						// messages, then notices. For example, with no target, sysUnread 3 and
						// roleUnread 5, tab 1 opens.
						int idx;

						if (ShowNotice)
						{
								idx = 0;
								ShowNotice = false;
						}
						else
						{
								if (privateName != null)
								{
										idx = 2;
								}
								else if (Proxies.player.vo.sysUnread > 0)
								{
										idx = 1;
								}
								else if (Proxies.player.vo.roleUnread > 0)
								{
										idx = 2;
								}
								else
								{
										idx = 0;
								}
						}

						mainTab.Select(idx, true);

						Proxies.mail.AddListener("更新邮件状态", UpdateMail);

						ShowUnRead();

						SetVisible(true);
				}

				protected override void OnDead()
				{
						SetVisible(false);

						privateName = null;
						privateServer = null;

						Proxies.mail.RemoveListener("更新邮件状态", UpdateMail);

						// The pool is also cleared before each reload in UpdateMail.
						pm.ClearPool();
				}

				void UpdateMail()
				{
						pm.ClearPool();

						// Only the mail and message lists are reloaded; on the notice tab just the
						// alert dot is refreshed.
						if (mainTab.selectIdx == 1)
						{
								pm.OpenMail();
						}
						else if (mainTab.selectIdx == 2)
						{
								pm.OpenWhisper();
						}

						ShowUnRead();
				}

				void NoticeDone()
				{
						var dataList = pm.noticeList;

						string[] labels = new string[dataList.Count];
						bool[] hightList = new bool[dataList.Count];

						for (int i = 0; i < dataList.Count; i++)
						{
								var anncData = dataList[i];

								labels[i] = anncData.text;
								hightList[i] = anncData.highlight == 1;
						}

						ShowData(labels, hightList, null);

						tab.Select(0, true);
				}

				void MailDone()
				{
						var dataList = pm.mailList;

						string[] labels = new string[dataList.Count];
						bool[] unReadList = new bool[dataList.Count];
						bool[] hasItemList = new bool[dataList.Count];
						// first becomes the index of the first unread mail, or 0 when none is
						// unread. For statuses [1,0,0] it is 1.
						int first = -1;

						for (int i = 0; i < dataList.Count; i++)
						{
								var mailData = dataList[i];
								labels[i] = mailData.text;
								unReadList[i] = mailData.status == 0;
								hasItemList[i] = mailData.accessoryStatus == 1;

								if (mailData.status == 0 && first == -1)
								{
										first = i;
								}
						}

						if (first == -1)
						{
								first = 0;
						}

						ShowData(labels, null, unReadList, hasItemList);

						// If a sub-tab was already selected, the mail whose id matches the one in
						// the body is reselected, which keeps the view in place after a reload.
						// Only when none matches does selection fall back to first.
						if (tab.selectIdx != TabGroup.SELECTED_NONE)
						{
								for (int i = 0; i < pm.mailList.Count; i++)
								{
										var m = pm.mailList[i];

										if (body.currMail.mailId == m.mailId)
										{
												tab.Select(i, true);
												return;
										}
								}
						}

						tab.Select(first, true);
				}

				/// <summary>
				/// The list is rebuilt first so that msgList, and the index of data in it, is
				/// current before selection.
				/// </summary>
				void CheckRole(WhisperData data)
				{
						MsgDone();

						tab.Select(pm.msgList.IndexOf(data), true);
				}

				void MsgDelDone()
				{
						tab.ClearSelected();

						body.ShowPrivateTo();

						MsgDone();
				}

				void MsgDone()
				{
						// EnterRole runs before msgList is read, so the requested conversation is
						// in the list that is built next.
						if (privateName != null)
						{
								pm.EnterRole(privateName, privateServer);
						}

						var dataList = pm.msgList;

						string[] labels = new string[dataList.Count];
						bool[] unReadList = new bool[dataList.Count];
						for (int i = 0; i < dataList.Count; i++)
						{
								var whisperData = dataList[i];
								labels[i] = whisperData.name;
								unReadList[i] = whisperData.status == 0;
						}

						ShowData(labels, null, unReadList);

						if (privateName != null)
						{
								// The pending conversation is selected as the last list entry,
								// with false as the second Select argument, unlike the other
								// selections here. The name and server are then cleared so later
								// refreshes do not enter it again.
								tab.Select(pm.msgList.Count - 1, false);

								privateName = null;
								privateServer = null;
						}
						else if (tab.selectIdx != TabGroup.SELECTED_NONE)
						{
								for (int i = 0; i < pm.msgList.Count; i++)
								{
										var w = pm.msgList[i];

										// Rows are matched on name alone, without the server, to
										// body.currRole.
										if (w.name == body.currRole.name)
										{
												tab.Select(i, true);
												break;
										}
								}
						}
				}

				void SelectMainTab(int idx)
				{
						// Clearing the selection first means the model callback for the new list
						// treats it as a fresh open and picks its own default row.
						tab.ClearSelected();

						btnDelAll.SetActive(idx == 1);

						if (idx == 0)
						{
								body.ShowNoticeUI();

								pm.Announcement();
						}
						else if (idx == 1)
						{
								body.ShowMailUI();

								pm.OpenMail();
						}
						else
						{
								body.ShowPrivateTo();

								pm.OpenWhisper();
						}
				}

				/// <summary>
				/// hightList takes priority over unReadList, so a list styles rows one way only.
				/// Rows get an alert only where hasItem is true; every other row has its alert
				/// turned off.
				/// </summary>
				void ShowData(string[] labels, bool[] hightList = null, bool[] unReadList = null, bool[] hasItem = null)
				{
						tab.SetData(labels, 0, spNum);
						// The content height is spNum times the row count, so 4 rows give 220.
						contentRect.sizeDelta = new Vector2(contentRect.sizeDelta.x, spNum * labels.Length);

						for (int i = 0; i < labels.Length; i++)
						{
								var tabBtn = tab.btns[i];
								if (hightList != null)
								{
										var hightlight = hightList[i];
										SetHightlight(tabBtn, hightlight);
								}
								else if (unReadList != null)
								{
										var unRead = unReadList[i];
										SetUnread(tabBtn, unRead);
								}
								if (hasItem != null && hasItem[i])
								{
										tabBtn.ShowAlert(true);
								}
								else
								{
										tabBtn.ShowAlert(false);
								}
						}
				}

				void SetHightlight(TabBtn tabBtn, bool hightlight)
				{
						tabBtn.normalColor = tab.tabNormalColor;

						if (hightlight)
						{
								tabBtn.normal = Proxies.res.LoadSprite("UI/lang/按钮", "按钮_40");
								tabBtn.picker.sprite = Proxies.res.LoadSprite("UI/lang/按钮", "按钮_41");
								tabBtn.colorPicker.color = new Color(0.74509805f, 0.74509805f, 0.74509805f);
						}
						else
						{
								tabBtn.normal = tab.tabNormalSprite;
								tabBtn.picker.sprite = tab.tabSprite;
								tabBtn.colorPicker.color = tab.tabColor;
						}

						// Re-selecting with the current state applies the new sprites and colours
						// without changing the selection.
						tabBtn.Select(tabBtn.isSelected);
				}

				void SetUnread(TabBtn tabBtn, bool unRead)
				{
						tabBtn.normal = tab.tabNormalSprite;
						tabBtn.picker.sprite = tab.tabSprite;
						tabBtn.normal = tab.tabNormalSprite;
						tabBtn.picker.sprite = tab.tabSprite;

						if (unRead)
						{
								tabBtn.colorPicker.color = tab.tabColor;
								tabBtn.normalColor = tab.tabNormalColor;
						}
						else
						{
								// A read row keeps the normal colours at half alpha, 0.5; an
								// unread row keeps them at full strength.
								tabBtn.colorPicker.color = new Color(tab.tabColor.r, tab.tabColor.g, tab.tabColor.b, 0.5f);
								tabBtn.normalColor = new Color(tab.tabNormalColor.r, tab.tabNormalColor.g, tab.tabNormalColor.b, 0.5f);
						}

						tabBtn.Select(tabBtn.isSelected);
				}

				void ClickDelAll()
				{
						// pm.DeleteMailAll runs only if the Lv10 confirm dialog is accepted.
						Alert.Show("删除所有已读和已领取的邮件".c(), pm.DeleteMailAll, distance: MonoWapper.LayerDistance.Lv10);
				}

				void SelectTab(int idx)
				{
						if (mainTab.selectIdx == 0)
						{
								if (pm.noticeList.Count > idx)
								{
										body.ShowNotice(pm.noticeList[idx]);
								}
								else
								{
										body.ShowNone();
								}
						}
						else if (mainTab.selectIdx == 1)
						{
								var tabBtn = tab.btns[idx];

								tabBtn.txt.fontStyle = FontStyle.Normal;

								// An empty mail list shows the empty body, hides the delete button
								// and returns before the unread counts are recalculated.
								if (pm.mailList == null || pm.mailList.Count == 0)
								{
										body.ShowNone();
										btnDelAll.SetActive(false);
										return;
								}

								var info = pm.mailList[idx];

								// Status is set to 1 before the read request, so RefreshUnRead
								// below already counts this mail as read.
								info.status = 1;

								pm.ReadMail(pm.mailList[idx].mailId);
						}
						else
						{
								var tabBtn = tab.btns[idx];

								tabBtn.txt.fontStyle = FontStyle.Normal;

								var info = pm.msgList[idx];

								info.status = 1;

								pm.ReadWhisper(info.name, info.server);
						}

						RefreshUnRead();

						ShowUnRead();
				}

				void RefreshUnRead()
				{
						// Each count starts from the player's stored value and is recounted from
						// the loaded list when that list exists. For example, a mail list with
						// statuses [0,1,0] gives sysNum 2.
						int sysNum = Proxies.player.vo.sysUnread;

						if (pm.mailList != null)
						{
								sysNum = 0;

								for (int i = 0; i < pm.mailList.Count; i++)
								{
										var mailData = pm.mailList[i];
										if (mailData.status == 0)
										{
												sysNum += 1;
										}
								}
						}

						int roleNum = Proxies.player.vo.roleUnread;

						if (pm.msgList != null)
						{
								roleNum = 0;

								for (int i = 0; i < pm.msgList.Count; i++)
								{
										var msgData = pm.msgList[i];

										if (msgData.status == 0)
										{
												roleNum += 1;
										}
								}
						}

						Proxies.mail.ChangeUnRead(sysNum, roleNum);
				}

				void ShowUnRead()
				{
						TabBtn unReadBtn = null;

						// Unread mail takes priority: the dot marks the mail tab when sysUnread is
						// positive, and the message tab only when no mail is unread.
						if (Proxies.player.vo.sysUnread > 0)
						{
								unReadBtn = mainTab.btns[1];
						}
						else if (Proxies.player.vo.roleUnread > 0)
						{
								unReadBtn = mainTab.btns[2];
						}

						if (unReadBtn != null)
						{
								alertPoint.gameObject.SetActive(true);

								// The dot is offset 0.93 to the right and 0.465 up from the tab
								// button's world position.
								alertPoint.position = new Vector3(unReadBtn.transform.position.x + 0.93f, unReadBtn.transform.position.y + 0.465f, unReadBtn.transform.position.z);
						}
						else
						{
								alertPoint.gameObject.SetActive(false);
						}
				}

				void MailReadDone(messages.down.ReadMail data)
				{
						body.ShowMail(data);
				}

				void MsgReadDone(messages.down.ReadWhisper data)
				{
						body.ShowPrivateMsg(data);

						// Once the message content arrives, the selected row is dimmed as read.
						SetUnread(tab.GetSelectedTab(), false);
				}
		}
}
