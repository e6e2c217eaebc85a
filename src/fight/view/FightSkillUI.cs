/*
 * Lists skill names in a pooled column during a fight. ShowSkill reuses or creates one
 * FightSkillItem per id, placing each 80 units above the one before. It closes any items left over
 * from an earlier, longer list, and the single-id overload wraps its id in a one-item list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using utils;
using framework.utils;
using fight.model;
using managers;
using protobufdata;

namespace fight.view
{
    public class FightSkillUI
    {
        public GameObject gameObject;
        /// <summary>
        /// Pool of item views; it only grows.
        /// </summary>
        List<FightSkillItem> items = new List<FightSkillItem>(10);
        public FightSkillUI()
        {
            gameObject = FightPool.GetPrefab("skillUI", null);
            gameObject.SetActive(false);
        }
        public void ShowSkill(List<int> kungfu)
        {
            gameObject.SetActive(true);
            for (int i = 0; i < kungfu.Count; i++)
            {
                var id = kungfu[i];
                FightSkillItem item;
                if (items.Count > i)
                {
                    item = items[i];
                }
                else
                {
                    item = new FightSkillItem(gameObject.transform);
                    items.Add(item);
                }
                item.Show(id, i);
            }
            // Items past the new count are hidden but kept for reuse; after three skills, for
            // example, a call with one skill closes items 1 and 2.
            for (int j = 0; j < items.Count; j++)
            {
                FightSkillItem item = items[j];
                if(kungfu.Count <= j)
                {
                    item.Close();
                }
            }
        }
        public void Close()
        {
            gameObject.SetActive(false);
        }
        public void ShowSkill(int kungfu)
        {
            var list = new List<int>();
            list.Add(kungfu);
            ShowSkill(list);
        }
        public void Clear()
        {
            gameObject.SetActive(false);
        }
    }
    class FightSkillItem
    {
        public Param.Kungfu skill;
        public const float skillReadyTime = 0.2f;
        Text txt;
        GameObject gameObject;
        int idx;
        public FightSkillItem(Transform parent)
        {
            // Each item is a pooled skillName prefab parented under the column.
            gameObject = FightPool.GetPrefab("skillName", parent).gameObject;
            gameObject.transform.localScale = new Vector3(1, 1, 1);
            txt = gameObject.transform.Find("txt").GetComponent<Text>();
        }
        public void Show(int sid, int idx)
        {
            skill = managers.data.SkillData.GetSkill(sid);
            this.idx = idx;
            ShowKungfu();
        }
        void ShowKungfu()
        {
            gameObject.SetActive(true);
            // Rows stack upward by index, so idx 0 sits at y 0 and idx 2 at y 160.
            gameObject.transform.localPosition = new Vector3(0, idx * 80, 0);
            txt.text = skill.name;
            // The text color follows the skill's quality.
            txt.color = UnityUtils.GetColor(Style.GetQualityColor(skill.quality));
        }
        public void Close()
        {
            // Clearing skill drops the reference until the next Show.
            skill = null;
            gameObject.SetActive(false);
        }
    }
}
