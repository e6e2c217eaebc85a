/*
 * Shows a ship's six stats as rows of ribbons, pairing each child of this transform with the
 * same-index child of the label container.
 */
using framwork.cc;
using System.Collections.Generic;
using uihandler;
using UnityEngine;
using Param = protobufdata.Param;

namespace factory.ui
{
    public class FactoryStarGroup : UIItem
    {
        private List<FactoryStarItem> itemList;
        private Transform txtG;

        public FactoryStarGroup(Transform transformV, Transform txtG) : base(transformV)
        {
            int count = transform.childCount;
            this.txtG = txtG;
            itemList = new List<FactoryStarItem>(count);

            string[] labels = new string[] { C.c("耐久"), C.c("攻击"), C.c("防御"), C.c("射速"), C.c("载重"), C.c("航速") };
            // Builds one FactoryStarItem per child and labels them in order from the six-entry
            // label array.
            for (int i = 0; i < count; i++)
            {
                FactoryStarItem item = new FactoryStarItem(transformV.GetChild(i), txtG.GetChild(i));
                item.ShowLabel(labels[i]);
                itemList.Add(item);
            }
        }

        public void Show(Param.Ship ship)
        {
            // Ship id 1 shows half a ribbon for every stat, and other ships read their six values
            // from the first equip_num entry.
            itemList[0].ShowNum(ship.id == 1 ? 0.5F : ship.equip_num[0].xiang);
            itemList[1].ShowNum(ship.id == 1 ? 0.5F : ship.equip_num[0].pao);
            itemList[2].ShowNum(ship.id == 1 ? 0.5F : ship.equip_num[0].jia);
            itemList[3].ShowNum(ship.id == 1 ? 0.5F : ship.equip_num[0].dan);
            itemList[4].ShowNum(ship.id == 1 ? 0.5F : ship.equip_num[0].cang);
            itemList[5].ShowNum(ship.id == 1 ? 0.5F : ship.equip_num[0].fan);
        }

        /// <summary>
        /// The label container is not under this transform, so it is toggled separately.
        /// </summary>
        public override void SetActive(bool bl)
        {
            base.SetActive(bl);
            txtG.gameObject.SetActive(bl);
        }
    }
}
