/*
 * Shows the result panel at the end of an instance run and, when that panel closes, starts a
 * follow-up dialog. Show opens the panel and stores the instance id, the remaining boss count and
 * the old and new pass counts; OnLive reads those fields to pick a layout and fill the texts. When
 * no bosses are left, the clear layout with a single confirm button is shown; otherwise the lose
 * layout offers two shortcut buttons to other menus. OnDead hands the boss count to
 * FubenEndDialog, which other code can also call directly to skip the panel.
 */
using fuben.model;
using framework.mvc;
using messages.up;
using service.events;
using managers;
using managers.data;
using uihandler;
using framework.service;
using framwork.cc;
using UnityEngine.UI;
using messages.down;
using messages;
using UnityEngine;
using utils;
using DG.Tweening;

namespace fuben
{
		public class FubenEnd : framework.gui.Panel
		{
				int passNum;
				int leftBoss;
				int oldPassNum;
				XButton okBtn;
				Text introTxt;
				XButton btn1;
				XButton btn0;
				Text perfectTxt1;
				Text perfectTxt0;
				Text bossTxt1;
				Text bossTxt0;
				Transform loseAni;
				Transform perfectAni;
				int fubenid;

				public FubenEnd()
				{

				}

				public static void Show(int fubenid, int leftBoss, int oldPassNum, int passNum)
				{
						// Show assigns these fields after InitPanel returns, and OnLive reads
						// them; the panel needs them set before it goes live.
						var v = InitPanel<FubenEnd>("fubenEnd", framework.gui.MonoWapper.LayerDistance.Lv1);
						v.leftBoss = leftBoss;
						v.oldPassNum = oldPassNum;
						v.passNum = passNum;
						v.fubenid = fubenid;
				}

				protected override void InitFace()
				{
						bossTxt0 = GetChild<Text>("bossTxt0");
						bossTxt1 = GetChild<Text>("bossTxt1");
						perfectTxt0 = GetChild<Text>("perfectTxt0");
						perfectTxt1 = GetChild<Text>("perfectTxt1");
						introTxt = GetChild<Text>("introTxt");

						btn0 = new XButton(Find("btn0"), "制造舰船".c(), ClickBtn0, Find("btn0Txt"));

						btn1 = new XButton(Find("btn1"), "强化装备".c(), ClickBtn1, Find("btn1Txt"));

						okBtn = new XButton(Find("okBtn"), "确定".c(), ClickClose, Find("okBtnTxt"));

						perfectAni = Find("perfectAni");
						loseAni = Find("loseAni");

						introTxt.text = "你战胜了副本内所有敌人!".c();
				}

				protected override void OnLive()
				{
						var fuben = FubenData.GetFuben(fubenid);

						// Both boss counts come from the same instance row: bossNum1 is for the
						// pass count before this run and bossNum2 for the count after it.
						var bossNum1 = FubenData.GetFubenBossNum(fuben, oldPassNum);
						var bossNum2 = FubenData.GetFubenBossNum(fuben, passNum);


						// Zero remaining bosses selects the full-clear layout. Any other value,
						// including a negative one, falls to the else branch and shows the lose
						// animation and the two shortcut buttons.
						if (leftBoss == 0)
						{
								btn0.SetActive(false);
								btn1.SetActive(false);
								okBtn.SetActive(true);
								loseAni.gameObject.SetActive(false);
								introTxt.gameObject.SetActive(true);
								perfectAni.gameObject.SetActive(true);
						}
						else
						{
								btn0.SetActive(true);
								btn1.SetActive(true);
								okBtn.SetActive(false);
								loseAni.gameObject.SetActive(true);
								introTxt.gameObject.SetActive(false);
								perfectAni.gameObject.SetActive(false);
						}

						bossTxt0.text = bossNum1.ToString();
						bossTxt1.text = bossNum2.ToString();
						perfectTxt0.text = oldPassNum.ToString();
						perfectTxt1.text = passNum.ToString();

						SetVisible(true);
				}

				void ClickBtn0()
				{
						Proxies.menu.ShowFactory();
				}

				void ClickBtn1()
				{
						Proxies.menu.ShowStrengthen();
				}

				protected override void OnDead()
				{
						FubenEndDialog(leftBoss);
				}

				/// <summary>
				/// A main-task win trigger takes priority. If there is no main task, the &amp;&amp;
				/// short-circuits and TouchEvent is not called. If that trigger does not fire, a
				/// captain trigger is tried: WIN when every boss was cleared, WIN_ENTER otherwise.
				/// </summary>
				public static void FubenEndDialog(int leftBoss)
				{
						var ret = Proxies.task.mainTask != null && Proxies.dialog.TouchEvent((int)Trigger.WIN_MAINTASK, new int[] { Proxies.task.mainTask.id });

						if (!ret)
						{
								var trigger = (int)(leftBoss == 0 ? Trigger.WIN : Trigger.WIN_ENTER);

								var clist = Proxies.captain.captainlist.Clone();

								// Shuffle acts on the result of Clone rather than on captainlist
								// itself, so the captain tried first varies from run to run. The
								// loop stops at the first captain whose TouchEvent returns true,
								// so at most one captain dialog fires.
								clist.Shuffle();

								foreach (var c in clist)
								{
										if (Proxies.dialog.TouchEvent(trigger, new int[] { c.id }))
										{
												break;
										}
								}
						}
				}
		}
}
