/*
 * Fills a fixed five-row owner list. The constructor numbers rows r0 to r4 as ranks 1 to 5 and
 * keeps their name texts. Show writes owner names into the first rows and hides the rest.
 */
using framwork.cc;
using messages.down;
using System.Collections.Generic;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace factory.ui
{
    public class FactoryRankUI : UIItem
    {
        private List<Text> nameList;

        public FactoryRankUI(Transform transformV) : base(transformV)
        {
            GetChild<Text>("t0").text = C.c("排名");
            GetChild<Text>("t1").text = C.c("玩家");

            int count = 5;
            nameList = new List<Text>(count);
            for (int i = 0; i < count; i++)
            {
                Transform row = Find("r" + i);
                row.Find("rankTxt").GetComponent<Text>().text = (i + 1).ToString();
                nameList.Add(row.Find("nameTxt").GetComponent<Text>());
            }
        }

        public void Show(List<Boatyard.Owner> ownerlist)
        {
            for (int i = 0; i < nameList.Count; i++)
            {
                Text nameTxt = nameList[i];
                // The row is the name text's parent, so hiding it also hides its rank, and rows
                // hidden earlier are shown again when the list grows.
                if (ownerlist.Count > i)
                {
                    Boatyard.Owner owner = ownerlist[i];
                    nameTxt.transform.parent.gameObject.SetActive(true);
                    nameTxt.text = DisStyle.GetRoleName(owner.name);
                }
                else
                {
                    nameTxt.transform.parent.gameObject.SetActive(false);
                }
            }
        }
    }
}
