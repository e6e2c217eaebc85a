/*
 * Shows the ship construction tree as one shared view, created on the first Show and reused
 * afterwards. Awake builds a FactoryTreeShipItem for each ship definition that has a matching
 * shiptreeitem child. Each activation asks the model for tree data, which ResultTreeFunc uses to
 * scroll to the latest grade and mark owners. While active, the view listens for ship additions to
 * refresh which ships are open. Clicking a ship opens FactoryShip with the same model.
 */
using System.Collections.Generic;
using framework.gui;
using com.jallevia.events;
using messages;
using protobufdata;
using messages.down;
using managers;
using factory.ui;
using framework.utils;
using framework;

namespace factory
{
	public class FactoryTree : MonoWapper
	{
		/// <summary>
		/// Ships with ids below this value get no owner display in the tree.
		/// </summary>
		public const int ShipOwnerLimetId = 4;
	
		/// <summary>
		/// The single shared view, cleared in OnDispose so that the next Show builds a new one.
		/// </summary>
		static FactoryTree instance;

	
		private UnityEngine.RectTransform contentRect;
		UnityEngine.Transform items;

		/// <summary>
		/// One model per tree, handed to every FactoryShip panel opened from it so that its reply
		/// callbacks stay on this instance.
		/// </summary>
		factory.model.FactoryModel pm = new factory.model.FactoryModel ();
		List<FactoryTreeShipItem> shipItemList;


		public FactoryTree ()
		{
		}

		public static void Show ()
		{
			UnityEngine.Debug.Log ("造船树");
			if (instance == null) {
				UnityEngine.GameObject  parent = new UnityEngine.GameObject("treeParent");
				var go = GetView ("module/factorytree", null);
				instance = go.AddComponent<FactoryTree> ();
				// The canvas is bound to the UI camera at plane distance 1 with sorting order 0.
				UnityEngine.Canvas temp = go.GetComponent<UnityEngine.Canvas>();
				temp.worldCamera = framework.Core.uiCamera;
				temp.planeDistance = 1f;
				temp.sortingOrder = 0;
				instance.transform.SetParent(parent.transform);
			}
			instance.gameObject.SetActive (true);
			
			Panel.CloseLv(MonoWapper.LayerDistance.Lv1);
		}

		protected override void OnActive ()
		{
			managers.Proxies.scene.Dispatch ("FACTORY_SHOW");
			pm.UpgradeTree ();
			
			//船只数量变化
			managers.Proxies.ship.AddListener ("船只增加了", ShipAdded);
			
			// Refreshes item visibility once, because no scroll event has fired yet for this
			// activation.
			OnScroll (UnityEngine.Vector2.zero);
		}

		protected override void Disabled ()
		{
			managers.Proxies.scene.Dispatch ("FACTORY_CLOSE");
	
			managers.Proxies.ship.RemoveListener ("船只增加了", ShipAdded);
		}

		protected override void OnDispose ()
		{
			base.OnDispose ();
			instance = null;
		}

		void Awake ()
		{
			pm.resultTreeFunc = ResultTreeFunc;
			
			
			shipItemList = new List<FactoryTreeShipItem> ();

			UnityEngine.UI.ScrollRect go =  GetChild<UnityEngine.UI.ScrollRect> ("group");
			go.onValueChanged.AddListener (OnScroll);

			var tempTf = Find ("group/view/content");
			contentRect = tempTf.GetComponent<UnityEngine.RectTransform>();
			items = tempTf.Find ("items");

			UnityEngine.Transform shipG = tempTf.Find ("shipG");
			UnityEngine.Transform txtG = tempTf.Find ("txtG");
			UnityEngine.Transform wuG = tempTf.Find ("wuG");

			foreach(protobufdata.Param.Ship imp in managers.data.ShipData.shipList)
			{
				// Ship id n maps to child index n - 1 in items, shipG, txtG and wuG. For example,
				// id 5 uses shiptreeitem4 and the fifth child of each group. Ships without that
				// item child get no entry.
				int find = imp.id - 1;
				string tx = "shiptreeitem" + find;
				UnityEngine.Transform temp = items.Find (tx);
				if (temp != null) {
					FactoryTreeShipItem item = new FactoryTreeShipItem (temp, shipG.GetChild (find), txtG.GetChild (find), wuG.GetChild (find), imp, ClickShip);
					item.ShowOpen (managers.Proxies.ship.IsShipOpen(imp.id));
					shipItemList.Add (item);
				}
			}

			this.GetChild<UnityEngine.UI.Button> ("rankBtn").onClick.AddListener (ClickRank);
			this.GetChild<UnityEngine.UI.Button> ("exitBtn").onClick.AddListener (ClickExit);
		}



		void OnScroll (UnityEngine.Vector2 arg0)
		{
			for (int i=0; i<shipItemList.Count; i++)
			{
				var sp = shipItemList [i];
				sp.RefreshVisible ();
			}
		}

		private void ClickExit ()
		{
			gameObject.SetActive (false);
		}

		private void ClickRank ()
		{
			var go = FactoryTreeRank.Show ();
			// data is set only by ResultTreeFunc, so the rank view depends on the tree reply
			// having arrived.
			go.Show (this.data.ranklist, this.data.seaking, this.data.rank, this.data.historylist);
		}

		UpgradeTree data;
		void ResultTreeFunc (UpgradeTree data)
		{
			this.data = data;

			// The default offset of 1080 is used when lastGrade is 0. Otherwise the offset is the
			// first matching item's y plus 540; for example, y -300 gives 240 and the content
			// moves to -240.
			float temp = 1080;
			if (data.lastGrade != 0) {
				//求出进度船在整w条船中的位置
				foreach (protobufdata.Param.Ship vo in managers.data.ShipData.shipList) { 
					if (vo.grade == data.lastGrade) { 
						UnityEngine.Transform prgroup = items.Find ("shiptreeitem" + (vo.id - 1));
						temp = prgroup.GetComponent<UnityEngine.RectTransform> ().anchoredPosition.y + temp / 2;
						break;
					}
				}
			}
			contentRect.anchoredPosition = new UnityEngine.Vector2 (0, -temp);

			foreach (var item in shipItemList)
			{
				// Ships below the owner limit are skipped entirely, so ShowOwner is never called
				// for them.
				if(item.ship.id < ShipOwnerLimetId)
				{
					continue;
				}
				bool isExist = false;
				foreach(UpgradeTree.Owner owner in data.ownerlist)
				{
					if (item.ship.id == owner.id)
					{
						item.ShowOwner(owner);
						isExist = true;
						break;
					}
				}
				// Items with no matching owner entry are cleared by passing null.
				if(!isExist)
				{
					item.ShowOwner (null);
				}
			}
		}

		void ShipAdded ()
		{
			foreach (var groupTemp in shipItemList)
			{
				// Re-evaluates the open state for every ship item, not only the one that was
				// added.
				groupTemp.ShowOpen (managers.Proxies.ship.IsShipOpen(groupTemp.ship.id));
			}
		}
		
		protected void ClickShip (protobufdata.Param.Ship ship)
		{
			var panel =  FactoryShip.Show ();
			panel.pm = this.pm;
			panel.Show (ship);
		}

	}
}
