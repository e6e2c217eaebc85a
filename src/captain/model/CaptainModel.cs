/*
 * Sends captain requests to the server and applies the answers to local game state. Each public
 * method builds an up message and passes it to conn.Fetch together with a result handler, and each
 * handler acts only when Errors.CheckOk accepts the response. Upgrade, excite and demote all share
 * ResultCaptainUpgrade. The other handlers update player assets, show animations, close Lv2 panels
 * and finish with refreshMain. currCaptain is shared state: Fire and the shared upgrade handler
 * read it, so the view must set it to the captain being worked on before those calls. refreshMain
 * and upgradeLvDone are invoked without null checks, so both must be assigned first.
 */
using messages.down;
using messages.up;
using System;
using uihandler;

namespace captain.model
{
	public class CaptainModel:framework.mvc.Model
	{
		/// <summary>
		/// Captain the panels are showing. The upgrade, excite-detail and fire handlers replace it,
		/// and ResultFire sets it to null.
		/// </summary>
		public CaptainInfo currCaptain;
		public CaptainModel()
		{
		}

		/// <summary>
		/// Called with no null check by the fire, up-star, study, skill-upgrade and annul handlers.
		/// </summary>
		public Action refreshMain;

		/// <summary>
		/// 船长升级
		/// </summary>
		public void CaptainUpgrade(int captainid)
		{
			messages.up.CaptainUpgrade p = new messages.up.CaptainUpgrade();
			p.captainid = captainid;
			conn.Fetch(messages.CMD.CaptainUpgrade, ResultCaptainUpgrade, p);
		}

		public void CaptainExcite(int captainid, int type)
		{
			messages.up.CaptainExcite p = new messages.up.CaptainExcite();
			p.captainid = captainid;
			p.type = type;
			// Excite answers go to the same handler as upgrade, so they share its award and
			// refresh steps.
			conn.Fetch(messages.CMD.CaptainExcite, ResultCaptainUpgrade, p);
		}

		public Action upgradeLvDone;
		/// <summary>
		/// Re-reads the captain from the captain proxy by currCaptain's id, not by the id that was
		/// sent, so currCaptain must already hold the captain the request named.
		/// </summary>
		void ResultCaptainUpgrade(service.events.RecvEvent recv)
		{
			if (framework.service.Errors.CheckOk(recv))
			{
				var ad = managers.Proxies.player.UpdateAssets(recv.param);
				managers.Proxies.ani.ShowAward(ad);
				currCaptain = managers.Proxies.captain.GetCaptain(currCaptain.captainid);
				upgradeLvDone();
			}
		}

		/// <summary>
		/// 船长降级
		/// </summary>
		public void CaptainDemote(int captainid)
		{
			messages.up.CaptainDemote p = new messages.up.CaptainDemote();
			p.captainid = captainid;
			// Demote also reuses the upgrade handler.
			conn.Fetch(messages.CMD.CaptainDemote, ResultCaptainUpgrade, p);
		}

		/// <summary>
		/// 查询激发详情
		/// </summary>
		public void CaptainExciteDetail(int captainid, Action doneFunc)
		{
			// Only the latest callback is kept, so an earlier request's answer runs the callback
			// given last.
			exciteDetailDone = doneFunc;
			messages.up.CaptainExciteDetail p = new messages.up.CaptainExciteDetail();
			p.captainid = captainid;
			conn.Fetch(messages.CMD.CaptainExciteDetail, ResultCaptainExciteDetail, p);
		}

		Action exciteDetailDone;

		private void ResultCaptainExciteDetail(service.events.RecvEvent recv)
		{
			if (framework.service.Errors.CheckOk(recv))
			{
				messages.down.CaptainExciteDetail rd = recv.param as messages.down.CaptainExciteDetail;
				// The updated captain goes into the proxy and into currCaptain, so later reads
				// from either place agree.
				managers.Proxies.captain.UpdateCaptain(rd.updateCaptain);
				currCaptain = rd.updateCaptain;
				if (null != exciteDetailDone)
					exciteDetailDone();
			}
		}

		/// <summary>
		/// 解雇
		/// </summary>
		public void Fire()
		{
			messages.up.Fire p = new messages.up.Fire();
			p.captainid = currCaptain.captainid;
			conn.Fetch(messages.CMD.Fire, ResultFire, p);
		}

		/// <summary>
		/// currCaptain is read here before it is cleared, so the removal and the ship detach must
		/// come before the assignment to null.
		/// </summary>
		void ResultFire(service.events.RecvEvent recv)
		{
			if (framework.service.Errors.CheckOk(recv))
			{
				var ad = new managers.vo.AwardVo();
				// The captain taken out of the proxy becomes the award's captain, so ShowAward
				// plays the dismissal as an award.
				ad.captain = managers.Proxies.captain.RemoveCaptain(currCaptain.captainid);
				// shipid 0 means the captain sits on no ship. Otherwise the ship's captain id and
				// detail are cleared so it no longer points at the dismissed captain.
				if (currCaptain.shipid != 0)
				{
					var ship = managers.Proxies.ship.GetShip(currCaptain.shipid);
					ship.captain = 0;
					ship.captainDetail = null;
				}
				managers.Proxies.ani.ShowAward(ad);
				currCaptain = null;
				refreshMain();
			}
		}

		/// <summary>
		/// 船长升星
		/// </summary>
		public void UpStar(messages.up.UpStar msg)
		{
			conn.Fetch(messages.CMD.UpStar, ResultUpStar, msg);
		}

		void ResultUpStar(service.events.RecvEvent recv)
		{
			if (framework.service.Errors.CheckOk(recv))
			{
				var ad = managers.Proxies.player.UpdateAssets(recv.param);
				var rd = recv.param as messages.down.UpStar;
				// heroId stays 0 for capacity-1 captains and otherwise takes the captain's id,
				// e.g. capacity 2 with id 17 sends 17 to TouchEvent(5, …).
				int heroId = 0;
				if (rd.updateCaptain.capacity != 1)
					heroId = rd.updateCaptain.id;
				managers.Proxies.dialog.TouchEvent(5, new int[]{
					heroId
				});
				managers.Proxies.ani.ShowCaptainQualityAni(rd.updateCaptain.quality, rd.updateCaptain.capacity);
				managers.Proxies.ani.ShowAward(ad);
				framework.gui.Panel.CloseLv(framework.gui.MonoWapper.LayerDistance.Lv2);
				refreshMain();
			}
		}

		/// <summary>
		/// 学习技能
		/// </summary>
		internal void Study(int captainid, int stockId, int stocNum)
		{
			messages.up.Study p = new messages.up.Study();
			p.captainid = captainid;
			messages.up.IdNum idn = new messages.up.IdNum();
			idn.id = stockId;
			idn.num = stocNum;
			// Only one stock entry is ever sent per study request.
			p.stocklist.Add(idn);
			conn.Fetch(messages.CMD.Study, ResultStudy, p);
		}

		void ResultStudy(service.events.RecvEvent recv)
		{
			if (framework.service.Errors.CheckOk(recv))
			{
				// The level-up animation always shows 0 to 1, whatever skill was learned.
				managers.Proxies.ani.ShowSkillUp(0, 1);
				managers.Proxies.player.UpdateAssets(recv.param);
				var rd = recv.param as messages.down.Study;
				managers.Proxies.dialog.TouchEvent(3, new int[]{
					rd.updateCaptain.id
				});
				framework.gui.Panel.CloseLv(framework.gui.MonoWapper.LayerDistance.Lv2);
				refreshMain();
			}
		}

		Action upSkillDone;
		/// <summary>
		/// The skill id sent is kept here because the response handler needs it to look up the
		/// skill's grade.
		/// </summary>
		int upKfid;
		public void UpKungfu(int captainid, int id, messages.up.IdNum idnum, Action doneFunc)
		{
			// Stored for the response and cleared there after one call.
			upSkillDone = doneFunc;
			upKfid = id;
			messages.up.UpKungfu p = new messages.up.UpKungfu();
			p.captainid = captainid;
			p.kungfuid = id;
			p.stocklist.Add(idnum);
			conn.Fetch(messages.CMD.UpKungfu, ResultUpKungfu, p);
		}

		void ResultUpKungfu(service.events.RecvEvent recv)
		{
			if (framework.service.Errors.CheckOk(recv))
			{
				var data1 = managers.data.SkillData.GetSkill(upKfid);
				// The grade shown comes from local skill data for the id sent, e.g. grade 2 shows
				// 2 to 3.
				managers.Proxies.ani.ShowSkillUp(data1.grade, data1.grade + 1);
				framework.utils.TouchUtils.DisableInteractiveInTime(2);
				managers.Proxies.player.UpdateAssets(recv.param);
				var rd = recv.param as messages.down.UpKungfu;
				managers.Proxies.dialog.TouchEvent(4, new int[]{
					rd.updateCaptain.id
				});
				upSkillDone();
				// Cleared after use so each UpKungfu callback runs once.
				upSkillDone = null;
				refreshMain();
			}
		}

		internal void Annul(int captainid, int id)
		{
			messages.up.Annul p = new messages.up.Annul();
			p.captainid = captainid;
			p.kungfuid = id;
			conn.Fetch(messages.CMD.Annul, ResultAnnul, p);
		}

		void ResultAnnul(service.events.RecvEvent recv)
		{
			if (framework.service.Errors.CheckOk(recv))
			{
				managers.Proxies.player.UpdateAssets(recv.param);
				framework.gui.Panel.CloseLv(framework.gui.MonoWapper.LayerDistance.Lv2);
				refreshMain();
			}
		}
	}
}
