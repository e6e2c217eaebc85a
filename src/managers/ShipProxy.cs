using System;
using System.Collections.Generic;
using System.Linq;
using framework.mvc;
using framework.service;
using service.events;
using messages;
using messages.down;
using managers.data;
using managers.events;
using managers.vo;
using UnityEngine;
using Param = protobufdata.Param;

namespace managers
{
	/// <summary>
	/// The player's ships and the deployed fleet; masterList holds the deployed shipids in fleet
	/// order.
	/// </summary>
	public class ShipProxy : Model
	{
		public List<ShipDetail> shiplist;//当前角色的船只列表
		public List<int> masterList;//出战船只
		private Action equipDone;
		private Action unequipDone;

		public ShipProxy()
		{

		}

		public void Init(List<ShipDetail> shiplist, List<int> masterList)
		{
			this.shiplist = shiplist;
			this.masterList = masterList;
		}

		public ShipDetail GetShip(int shipid)
		{
			return shiplist.FirstOrDefault(ship => ship.shipid == shipid);
		}

		/// <summary>
		/// 出战船只，按出战顺序
		/// </summary>
		public List<ShipDetail> GetMasterList()
		{
			return masterList.Select(shipid => GetShip(shipid)).ToList();
		}

		/// <summary>
		/// 获取指定sn的船只
		/// </summary>
		public List<ShipDetail> GetShipBySn(int sn)
		{
			return shiplist.Where(ship => ship.id == sn).ToList();
		}

		public bool IsMaster(int shipid)
		{
			return masterList.Contains(shipid);
		}

		/// <summary>
		/// 舰队战力
		/// </summary>
		public int GetPower()
		{
			return GetMasterList().Sum(ship => ship.power);
		}

		/// <summary>
		/// 舰队航速，即出战船只中最慢的一艘
		/// </summary>
		public int GetSpeed()
		{
			return GetMasterList().Min(ship => ship.data.speed);
		}

		public bool HasCargo()
		{
			return GetMasterList().Any(ship => ship.cargo != null);
		}

		/// <summary>
		/// A ship is open once its prev ship has been built; every ship owned now means the ships
		/// before it in the tree were built.
		/// </summary>
		public bool IsShipOpen(int id)
		{
			int prevId = ShipData.GetShipById(id).prev_id;
			if (prevId == 0) return true;
			foreach (ShipDetail ship in shiplist)
			{
				for (Param.Ship data = ship.data; data != null; data = ShipData.GetShipById(data.prev_id))
				{
					if (data.id == prevId) return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Tongbao to bring a ship up to levelMax, priced as hang speed-up: the exp still missing
		/// (level rows' exp from level to levelMax - 1, less exp) in hang intervals, each giving the
		/// role level's kill_exp raised by the vip hang_exp percent and costing cost_time.
		/// </summary>
		public int GetShipUpPrice(int roleLevel, int exp, int level, int levelMax, int vipLevel)
		{
			int needExp = -exp;
			for (int lv = level; lv < levelMax; lv++)
			{
				needExp += LvData.GetLevelByLv(lv).exp;
			}
			int hangExp = LvData.GetLevelByLv(roleLevel).kill_exp * (100 + VipData.GetDataByVipLevel(vipLevel).hang_exp) / 100;
			return Mathf.CeilToInt((float)needExp / hangExp) * VariableData.CostTime();
		}

		public void AddShip(ShipDetail ship)
		{
			shiplist.Add(ship);
			Dispatch(ShipEvent.SHIP_ADDED);
		}

		public void RemoveShip(int shipid)
		{
			shiplist.Remove(GetShip(shipid));
		}

		/// <summary>
		/// Keeps the ship's position in the list; the ship must already be owned.
		/// </summary>
		public void ReplaceShip(ShipDetail ship)
		{
			int index = shiplist.IndexOf(GetShip(ship.shipid));
			shiplist.RemoveAt(index);
			shiplist.Insert(index, ship);
		}

		public void UpdateMaster(List<int> list)
		{
			masterList = list;
			Dispatch(ShipEvent.SHIP_CHANGE);
		}

		/// <summary>
		/// 更新船只属性，返回增加的属性
		/// </summary>
		public AwardShipVO UpdateShips(List<UpdateShip> list)
		{
			AwardShipVO vo = new AwardShipVO();
			foreach (UpdateShip update in list)
			{
				ShipDetail ship = GetShip(update.shipid);
				vo.addExp += update.addexp;
				vo.addLife += update.lifemax - ship.lifemax;
				ship.level = update.level;
				ship.exp = update.exp;
				ship.life = update.life;
				ship.lifemax = update.lifemax;
				ship.volume = update.volume;
			}
			if (list.Count > 0)
			{
				Dispatch(ShipEvent.SHIP_PROP_UPDATE);
			}
			return vo;
		}

		/// <summary>
		/// 用服务器发来的完整船只数据替换，返回增加的属性
		/// </summary>
		public AwardShipVO RefreshShip(ShipDetail ship)
		{
			AwardShipVO vo = new AwardShipVO();
			vo.addLife = ship.lifemax - GetShip(ship.shipid).lifemax;
			ReplaceShip(ship);
			Dispatch(ShipEvent.SHIP_PROP_UPDATE);
			return vo;
		}

		/// <summary>
		/// 装备道具(stockId)或船长(captainid)到船只，不用的id传0
		/// </summary>
		public void Equip(int shipid, Action doneFunc, int stockId, int captainid)
		{
			// Only one pending callback is held; a second equip before the reply replaces it.
			equipDone = doneFunc;
			messages.up.Equip msg = new messages.up.Equip();
			msg.shipid = shipid;
			msg.stockId = stockId;
			msg.captainid = captainid;
			conn.Fetch(CMD.Equip, ResultEquip, msg);
		}

		private void ResultEquip(RecvEvent recv)
		{
			if (Errors.CheckOk(recv, true))
			{
				messages.down.Equip data = recv.param as messages.down.Equip;
				AwardVo vo = Proxies.player.UpdateAssets(data);
				if (data.updateShip.captain != 0)
					Proxies.captain.GetCaptain(data.updateShip.captain).shipid = data.updateShip.shipid;
				Proxies.ani.ShowAward(vo);
				if (equipDone != null)
				{
					equipDone.Invoke();
					equipDone = null;
				}
			}
		}

		/// <summary>
		/// 从船只卸下道具(stockId)或船长(captainid)，不用的id传0
		/// </summary>
		public void Unequip(int shipid, Action doneFunc, int stockId, int captainid)
		{
			unequipDone = doneFunc;
			messages.up.Unequip msg = new messages.up.Unequip();
			msg.shipid = shipid;
			msg.stockId = stockId;
			msg.captainid = captainid;
			conn.Fetch(CMD.Unequip, ResultUnequip, msg);
		}

		private void ResultUnequip(RecvEvent recv)
		{
			if (Errors.CheckOk(recv, true))
			{
				messages.down.Unequip data = recv.param as messages.down.Unequip;
				AwardVo vo = Proxies.player.UpdateAssets(data);
				if (data.idleCaptain != 0)
					Proxies.captain.GetCaptain(data.idleCaptain).shipid = 0;
				Proxies.ani.ShowAward(vo);
				if (unequipDone != null)
				{
					unequipDone.Invoke();
					unequipDone = null;
				}
			}
		}
	}
}
