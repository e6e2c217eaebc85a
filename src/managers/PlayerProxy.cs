/*
 * Holds the logged-in player's state from the PlayGame message and keeps it current as server
 * pushes and award messages arrive. Init stores the message, registers two push handlers and turns
 * the server timestamp into a base time that GetNow extends with the local timer. Value changes go
 * through Update methods that write the field, dispatch a change event and return the difference.
 * UpdateAssets finds those fields on any message by reflection and gathers the differences into an
 * AwardVo. Other proxies react to the events, as SceneProxy does to ZONE_CHANGE from ChangeZone.
 */
using com.jallevia.events;
using framework.gui;
using framework.mvc;
using framework.service;
using framework.utils;
using managers.constant;
using managers.data;
using managers.events;
using managers.vo;
using messages;
using messages.down;
using service.events;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace managers
{
    public class PlayerProxy : Model
    {
        /// <summary>
        /// Player data read by the rest of the client; it is null until Init runs, so every member
        /// that reads it needs Init first.
        /// </summary>
        public PlayGame vo;
        /// <summary>
        /// Camp profit totals, overwritten on each CampProfitUpdate push.
        /// </summary>
        public long camp1Profit = 0;
        public long camp2Profit = 0;
        /// <summary>
        /// Subtracted from the timer reading in GetNow; while it is 0 the whole timer value is
        /// added to serverTime.
        /// </summary>
        public long beginTime = 0;
        private DateTime serverTime;

        /// <summary>
        /// True only after a ChangeZone from a FUBTN zone to a SEA zone; every other zone change
        /// sets it back to false.
        /// </summary>
        public bool isFubenLeave;

        public PlayerProxy()
        {        
        }
        //页面中显示的童宝
        public long Tongbao {
            // The displayed amount is the sum of both currencies, e.g. tongbao 50 and feiqian 20
            // show as 70.
            get { return vo.tongbao + vo.feiqian; }
        }

        public void Init(PlayGame data)
        {
            // Both push handlers stay registered for the life of the proxy; nothing here removes
            // them.
            conn.AddEventListener(CMD.CampProfitUpdate, ResultCampProfitUpdate);
            conn.AddEventListener(CMD.ExAddSnum, ResultExAddSnum);

            this.vo = data;
            //如果当前区域是城市，配置表刷新当前城市
            if (vo.zone.type == ZoneType.ZONE_TYPE_CITY)
            {
                // In a city the scene id comes from the city config's camp id, not from the
                // message.
                vo.zone.sceneid = CityData.GetCityById(vo.zone.cityid).campid;
            }
            //处理服务器发送时间，这个时间已经包括了网络延时，所以程序不做处理
            vo.serverTimestamp /= 1000000;
            // After scaling down by 1,000,000, the current timer reading is subtracted, so
            // serverTime is the server time at timer zero; e.g. a scaled 5,000,000 with the timer
            // at 2,000 leaves 4,998,000, and GetNow adds the timer back.
            vo.serverTimestamp -= XTimer.GetTimer();
            serverTime = TimeFormatter.ConvertIntDateTime(vo.serverTimestamp);
        }

        /// <summary>
        /// 阵营胜利利润变化
        /// </summary>
        /// <param name="e"></param>
        private void ResultCampProfitUpdate(Event e)
        {
            RecvEvent r = e as RecvEvent;
            CampProfitUpdate m = r.param as CampProfitUpdate;
            // The push's profit2 goes to camp1Profit and profit1 to camp2Profit;
            // CAMP_PROFIT_UPDATE listeners read these fields, not the message.
            this.camp1Profit = m.profit2;
            this.camp2Profit = m.profit1;
            Dispatch(PlayerEvent.CAMP_PROFIT_UPDATE);
        }

        /// <summary>
        /// 小飞机
        /// </summary>
        /// <param name="e"></param>
        private void ResultExAddSnum(Event e)
        {
            RecvEvent r = e as RecvEvent;
            // A failed reply changes nothing and shows no award.
            if (Errors.CheckOk(r))
            {
                ExAddSnum m = r.param as ExAddSnum;
                // This local vo is the award of differences and hides the player field, which is
                // why the next line writes through this.vo.
                AwardVo vo= this.UpdateAssets(m);
                // The push has no free count: an add that cost no gold used one of the day's free adds.
                if (vo.snum > 0 && vo.feiqian == 0 && vo.tongbao == 0 && this.vo.freeAddsnum > 0) this.vo.freeAddsnum--;
                Proxies.ani.ShowAward(vo);
            }
        }

        /// <summary>
        /// 当前时间
        /// </summary>
        public DateTime GetNow()
        {
            // The timer value minus beginTime is added as milliseconds to the base set in Init;
            // before Init, serverTime is DateTime's default value.
            DateTime N =serverTime.AddMilliseconds(XTimer.GetTimer() - beginTime);
            return N;
        }

        public void UpdateDareAward(int awardStatus)
        {
            // The same status returns early, so DARE_AWARD_CHANGE fires only on a real change.
            if (vo.dareAwardStatus == awardStatus) return;
            vo.dareAwardStatus = awardStatus;
            Dispatch(PlayerEvent.DARE_AWARD_CHANGE);
        }

        private int UpdateHonor(int v)
        {
            // Honor, level, money, shell, tongbao, feiqian and snum share this pattern: an
            // unchanged value returns 0 and fires nothing; otherwise the value is stored, the
            // event fires after the store so listeners read the new value, and the signed
            // difference is returned, e.g. 120 to 100 returns -20.
            if (v == vo.honor) return 0;
            int diff = v - vo.honor;
            vo.honor = v;
            Dispatch("HONOR_CHANGE");
            return diff;
        }

        private void UpdateVip(int vipLv,int vtb)
        {
            // vtb is stored on every call; VIP_CHANGE fires only when the level differs and
            // carries the old level, captured before the overwrite.
            vo.vtb = vtb;
            if (vo.vipLevel != vipLv)
            {
                PlayerEvent vipUpEvent = new PlayerEvent(PlayerEvent.VIP_CHANGE);
                vipUpEvent.lastLv = vo.vipLevel;
                vipUpEvent.currLv = vipLv;
                vo.vipLevel = vipLv;
                DispatchEvent(vipUpEvent);
            }
        }
        private int UpdateLevel(int v)
        {
            if (v == vo.roleLevel) return 0;
            // The event is filled before roleLevel is overwritten so lastLv keeps the old level;
            // e.g. 9 to 11 sends lastLv 9, currLv 11 and returns 2.
            PlayerEvent levelUpEvent = new PlayerEvent("LEVEL_CHANGE");
            levelUpEvent.lastLv = vo.roleLevel;
            levelUpEvent.currLv = v;
            int diff = v - vo.roleLevel;
            vo.roleLevel = v;
            DispatchEvent(levelUpEvent);
            return diff;
        }

        public long UpdateMoney(long v)
        {
            // E.g. money 200 to 350 stores 350, fires MONEY_CHANGE and returns 150.
            if (v == vo.money) return 0;
            long diff = v - vo.money;
            vo.money = v;
            Dispatch("MONEY_CHANGE");
            return diff;
        }

        public long UpdateShell(long v)
        {
            if (v == vo.shell) return 0;
            long diff = v - vo.shell;
            vo.shell = v;
            Dispatch("SHELL_CHANGE");
            return diff;
        }

        public long UpdateTongbao(long v)
        {
            if (v == vo.tongbao) return 0;
            long diff = v - vo.tongbao;
            vo.tongbao = v;
            Dispatch("TONGBAO_CHANGE");
            return diff;
        }

        public void UpdateFirstRecharge(int status)
        {
            // Unlike the other updates, this one stores and dispatches even when the status is
            // unchanged.
            vo.firstRecharge = status;
            Dispatch(PlayerEvent.FIRST_RECHARGE_CHANGE);
        }

        public long UpdateFeiqian(long v)
        {
            if (v == vo.feiqian) return 0;
            long diff = v - vo.feiqian;
            vo.feiqian = v;
            Dispatch("FEIQIAN_CHANGE");
            return diff;
        }

        public int UpdateSnum(int v)
        {
            if (v == vo.snum) return 0;
            int diff = v - vo.snum;
            vo.snum = v;
            Dispatch(PlayerEvent.SNUM_CHANGE);
            return diff;
        }

        public void ChangeZone(messages.down.Zone obj)
        {
            // -95555 is written into the stored first position value before anything else in the
            // method.
            vo.zone.pos[0] = -95555;
            // Computed before the type is overwritten, because it needs the old zone type.
            isFubenLeave = vo.zone.type == ZoneType.ZONE_TYPE_FUBTN && obj.type == ZoneType.ZONE_TYPE_SEA;
            vo.zone.type = obj.type;
            //城市
            if (vo.zone.type == ZoneType.ZONE_TYPE_CITY)
            {
                vo.zone.cityid = obj.cityid;
                vo.zone.sceneid = CityData.GetCityById(obj.cityid).campid;
            }
            //大地图
            else if (vo.zone.type == ZoneType.ZONE_TYPE_SEA)
            {
                vo.zone.dir = obj.dir;
                vo.zone.sceneid =obj.sceneid;
                // This return skips the log and ZONE_CHANGE, so no scene load follows; the
                // comparison sees pos[0] after the -95555 write, and obj.pos is not copied into
                // the stored position.
                if (vo.zone.pos[0] == obj.pos[0] && vo.zone.pos[1] == obj.pos[1]) return; //是不是转场点的修正都不会有变化
            }
            else if (vo.zone.type == ZoneType.ZONE_TYPE_YY)//酉阳洞修正跟大地图是一样的
            {
                // Copies the same fields as SEA but has no early return, so ZONE_CHANGE always
                // follows.
                vo.zone.dir = obj.dir;
                vo.zone.sceneid = obj.sceneid;
            }
            //航道
            else if (vo.zone.type == ZoneType.ZONE_TYPE_ROAD)
            {
				vo.zone.cityid=obj.cityid;
                vo.zone.roadid = obj.roadid;
                vo.zone.dir = obj.dir;
            }
            //副本
            else if (vo.zone.type == ZoneType.ZONE_TYPE_FUBTN)
            {
                // A FUBTN zone always records city id 1 next to the fuben id.
                vo.zone.cityid = 1;
                vo.zone.fubenid = obj.fubenid;
                vo.zone.dir = obj.dir;
            }
            UnityEngine.Debug.Log("服务器通知场景转换");
            // Zone types outside these branches only update the type, yet still dispatch;
            // SceneProxy answers ZONE_CHANGE by loading the matching scene.
            Dispatch("ZONE_CHANGE");
        }

        /// <summary>
        /// 处理资产变化部分，返回资产的变化
        /// <para>处理资产主要是炫耀或者获奖给的资产，比如通宝，金币，船信等</para>
        /// </summary>
        /// <param name="obj"></param>
        public AwardVo UpdateAssets(IExtensible obj) {
            // Each field is looked up by property name on the message's runtime type, so any
            // message with a field of that name is handled and absent fields are skipped; the
            // values must match the int or long casts below, or unboxing throws.
            Type type = obj.GetType();
            // Collects the differences and results; fields without a matching property stay at
            // their defaults.
            AwardVo vo = new AwardVo();
            PropertyInfo prop = type.GetProperty("honor");
            if (prop != null)
            {
                object honor = prop.GetValue(obj, null);
                vo.honor = UpdateHonor((int)honor);
            }
            prop = type.GetProperty("roleLevel");
            if (prop != null)
            {
                object roleLevel = prop.GetValue(obj, null);
                 vo.level = UpdateLevel((int)roleLevel);
            }
			 prop = type.GetProperty("money");
			if (prop != null)
			{
				object money = prop.GetValue(obj, null);
				vo.money = UpdateMoney((long)money);
			}
			prop = type.GetProperty("shell");
			if (prop != null)
			{
				object shell = prop.GetValue(obj, null);
				vo.shell = UpdateShell((long)shell);
			}
            prop = type.GetProperty("feiqian");
			if (prop != null)
			{
				object feiqian = prop.GetValue(obj, null);
				vo.feiqian = UpdateFeiqian((long)feiqian);
			}
				prop = type.GetProperty("tongbao");
				if (prop != null)
				{
					object tongbao = prop.GetValue(obj, null);
					vo.tongbao = UpdateTongbao((long)tongbao);
				}
            // These counters overwrite the player data directly, with no event and no entry in the
            // award.
            prop=type.GetProperty("arrivenowTongbao");
            if (prop != null)
            {
                object val = prop.GetValue(obj, null);
                this.vo.arrivenowTongbao = (int)val;
            }
            prop = type.GetProperty("freeArrivenum");
		    if (prop != null)
            {
                object val = prop.GetValue(obj, null);
                this.vo.freeArrivenum = (int)val;
            }
            // freeAddsnum is set here, so the decrement in ResultExAddSnum applies after the
            // message's own value.
            prop = type.GetProperty("freeAddsnum");
            if (prop != null)
            {
                object val = prop.GetValue(obj, null);
                this.vo.freeAddsnum = (int)val;
            }

				prop = type.GetProperty("snum");
				if (prop != null)
				{
					object snum = prop.GetValue(obj, null);
					vo.snum = UpdateSnum((int)snum);
				}
				prop = type.GetProperty("snumTongbao");
				if (prop != null)
				{
					object snumTongbao = prop.GetValue(obj, null);
					this.vo.snumTongbao = (int)snumTongbao;
				}
            prop = type.GetProperty("fbnum");
				if (prop != null)
				{
					object fbnum = prop.GetValue(obj, null);
					this.vo.fbnum = (int)fbnum;
				}
				prop = type.GetProperty("fbnumTongbao");
				if (prop != null)
				{
					object fbnumTongbao = prop.GetValue(obj, null);
					this.vo.fbnumTongbao = (int)fbnumTongbao;
				}
            prop = type.GetProperty("updateItem");
            if (prop != null)
            {
                object item = prop.GetValue(obj, null);
                // The item proxy's result becomes the award's item list; a value that is not a
                // List<UpdateItem> is passed on as null.
                vo.updateItems = Proxies.item.UpdateItems(item as List<UpdateItem>);
            }
            prop = type.GetProperty("updateShip");
            if (prop != null)
            {
                object ship = prop.GetValue(obj, null);
                // The field may be a list, a single update wrapped into a one-element list, or a
                // full ShipDetail that refreshes the ship; any other type leaves updateShip unset.
                if (ship is List<UpdateShip>)
                {
                    vo.updateShip = Proxies.ship.UpdateShips(ship as List<UpdateShip>);
                }
                else if (ship is UpdateShip)
                {
                    List<UpdateShip> temp = new List<UpdateShip>(1);
                    temp.Add(ship as UpdateShip);
                    vo.updateShip = Proxies.ship.UpdateShips(temp);
                }
                else if (ship is ShipDetail)
                {
                    vo.updateShip = Proxies.ship.RefreshShip(ship as ShipDetail);
                }
            }

            prop = type.GetProperty("newCaptain");
            if (prop != null)
            {
                object captain = prop.GetValue(obj, null);
                // A null newCaptain adds nothing.
                if (captain!=null)
                {
                    vo.captain = Proxies.captain.AddCaptain(captain as CaptainInfo);
                }
            }

            prop = type.GetProperty("updateCaptain");
            if (prop != null)
            {
                object captain = prop.GetValue(obj, null);
                // A list updates the captains but its result is not kept; a single CaptainInfo
                // sets the award's captain, replacing one set from newCaptain.
                if (captain is List<CaptainInfo>)
                {
                    Proxies.captain.UpdateCaptain(captain as List<CaptainInfo>);
                }
                else {
                    vo.captain = Proxies.captain.UpdateCaptain(captain as CaptainInfo);
                }
            }

            prop = type.GetProperty("captainMax");
            if (prop != null)
            {
                object captainMax = prop.GetValue(obj, null);
                this.vo.captainMax = (int)captainMax;
            }
            prop = type.GetProperty("isSeaking");
            if (prop != null)
            {
                object isSeaking = prop.GetValue(obj, null);
                this.vo.isSeaking = (int)isSeaking;
            }
            prop = type.GetProperty("vipLevel");
            if (prop!=null)
            {
                int vipLv=(int)prop.GetValue(obj, null);
                // A message with vipLevel must also carry vtb, because that property is read
                // without a null check.
                int vtb= (int)type.GetProperty("vtb").GetValue(obj, null);
                UpdateVip(vipLv,vtb);
            }
            return vo;
        }

        public bool IsNewbie()
        {
            // The player counts as a newbie while roleLevel is below the configured threshold;
            // reaching it ends newbie status.
            return vo.roleLevel < VariableData.NewbieLevel();
        }
    }
}
