/*
 * Shows a single shared popup describing a ship in battle: name, power, durability, captain and up
 * to six captain skills. Init creates the instance from a prefab on first use and returns it on
 * later calls. ShowData fills the rows and places the popup beside the clicked ship's bounds, and
 * UpdateLife later refreshes durability from the same ShipDetail. Dispose destroys the object and
 * clears the static reference, so the next Init builds it again.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using com.jallevia.events;
using uihandler;
using utils;
using service;
using managers;
using messages;
using messages.down;
using framwork.cc;
using framework.utils;
namespace fight.view
{
	public class FightShipTips : UIItem
	{
		static FightShipTips instance;
		Text nameTxt;
		Text powerTxt;
		List<Transform> skillList;
        public ShipDetail data;
        int height = 0;
        FightShipTips(Transform transformV) : base(transformV)
        {
            transform.SetParent(framework.Core.uiCanvas.gameObject.transform);
            nameTxt = GetChild<Text>("t0");
            powerTxt = GetChild<Text>("t0/txt");
            var closeBtn = GetChild<Button>("t0/closeBtn");
            closeBtn.onClick.AddListener(ClickClose);
            // Six slot transforms named skill0 to skill5 are cached, and skills beyond six are not
            // shown.
            int skillNum = 6;
            skillList = new List<Transform>(skillNum);
            for (int i = 0; i < skillNum; i++)
            {
                skillList.Add(Find("skill" + i));
            }
            rect.localScale = new Vector3(1f, 1f, 1f);
            SetActive(false);
        }
		public static FightShipTips Init()
		{
			if (instance == null)
			{
				var obj = Proxies.res.Load("Prefabs/other/tips/shipTips") as GameObject;
				instance = new FightShipTips(Object.Instantiate(obj).transform);
			}
			return instance;
		}
		void ClickClose()
		{
			SetActive(false);
        }
        public void ShowData(ShipDetail ship, Bounds bounds)
        {
            data = ship;
            nameTxt.text = DisStyle.GetQualityName(ship.data.name, ship.data.quality);
            powerTxt.text = ship.power.ToString();
            ShowElementTxt(Find("life"), C.c("耐久:"), ship.life + "/" + ship.lifemax);
            string txt;
            if (ship.captainDetail == null)
            {
                txt = C.c("无");
            }
            else
            {
                txt = DisStyle.GetQualityName(ProtobufUtils.GetName(ship.captainDetail, true), ship.captainDetail.quality);
            }
            ShowElementTxt(Find("captain"), C.c("船长:"), txt);
            int len = 0;
            // This local list of skill ids hides the field of the same name, which holds the slot
            // transforms.
            List<int> skillList;
            if (ship.captainDetail != null)
            {
                skillList = ObjectUtils.GetRangeList(ship.captainDetail.kungfulist, 0, ship.captainDetail.kungfulist.Count);
            }
            else
            {
                skillList = new List<int>();
            }
            // Slots with a matching skill id are filled and counted in len; the rest are hidden.
            for (int i = 0; i < this.skillList.Count; i++)
            {
                var mc = this.skillList[i];
                if (skillList.Count > i)
                {
                    var skillData = managers.data.SkillData.GetSkill(skillList[i]);
                    ShowElementTxt(mc, C.c("技能" + (i + 1) + ":"), DisStyle.GetQualityName(skillData.name, skillData.quality));
                    len++;
                }
                else
                {
                    mc.gameObject.SetActive(false);
                }
            }
            // Height grows by 42 per row, with three fixed rows plus one per skill, so two skills
            // give 24 + 5 * 42 = 234.
            height = 24 + (3 + len) * 42;
            gameObject.SetActive(true);
            SetPos(bounds);
        }
        /// <summary>
        /// Centers the popup on the bounds, then moves it sideways by half the ship size plus half
        /// its own width. It goes left if its right side would come within 20 units of half the
        /// camera width, and right otherwise. Finally it is raised by height.
        /// </summary>
        void SetPos(Bounds bounds)
        {
            transform.position = new Vector3(bounds.center.x, bounds.center.y, 0);
            rect.anchoredPosition3D = new Vector3(rect.anchoredPosition3D.x, rect.anchoredPosition3D.y, 0f);
            // Bounds size is multiplied by 100 so it can be compared with UI sizes.
            var size = bounds.size * 100;
            var pos = rect.anchoredPosition;
            var width = framework.Core.uiCamera.pixelWidth / 2f;
            if (pos.x + size.x / 2 + rect.sizeDelta.x > width - 20)
            {
                pos.x -= size.x / 2 + rect.sizeDelta.x / 2;
            }
            else
            {
                pos.x += size.x / 2 + rect.sizeDelta.x / 2;
            }
            pos.y += height;
            rect.localPosition = pos;
        }
        public void UpdateLife()
        {
            if (gameObject.activeSelf)
            {
                ShowElementTxt(Find("life"), C.c("耐久:"), data.life + "/" + data.lifemax);
            }
        }
        protected void ShowElementTxt(Transform mc, string title, string content)
        {
            // A null title leaves the existing label as it is.
            if (title != null) mc.GetComponent<Text>().text = title;
            mc.Find("txt").GetComponent<Text>().text = content;
            mc.gameObject.SetActive(true);
        }
		public void Dispose()
		{
			instance = null;
			Object.Destroy(gameObject);
		}
	}
}
