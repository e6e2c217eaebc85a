/*
 * Two-column grid of shop goods inside a scroll content. The first child of each group, together
 * with the money and discount-icon parts, forms a template MallGoodsItem. Show clones the
 * templates for indexes past the pool, lays them out row by row, rebinds or closes every pooled
 * item and sets the content height. Clicking an item moves shineIcon onto its background and
 * passes the item to the owner's selectFunc.
 */
using framework.gui;
using framework.mvc;
using framwork.cc;
using uihandler;
using messages;
using UnityEngine;
using static protobufdata.Param;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using messages.down;
using utils;
using System;

namespace mall.ui {
    public class MallContent : UIItem {
        private Action<MallGoodsItem> selectFunc;
        private List<MallGoodsItem> itemList;
        private Transform shineIcon;
        private Transform bgGroup;
        private Transform bgBase;
        private Transform iconG;
        private Transform iconBase;
        private Transform moneyG;
        private Transform moneyBase;
        private Transform offIconBase;
        private Transform txtG;
        private Transform txtListBase;
        private Transform faceGroup;
        /// <summary>
        /// Column step in local units; spNumY is the row step.
        /// </summary>
        private const float spNumX = 426f;
        private const float spNumY = 153.5f;
        private RectTransform contentRect;

        public MallContent(Transform transformV, Action<MallGoodsItem> selectFunc)
            : base(transformV) {
            this.selectFunc = selectFunc;
            contentRect = transform.GetComponent<RectTransform>();
            shineIcon = Find("shineIcon");
            itemList = new List<MallGoodsItem>();
            bgGroup = Find("bgGroup");
            bgBase = bgGroup.GetChild(0);
            iconG = Find("iconG");
            iconBase = iconG.GetChild(0);
            // faceGroup is shared by all icons rather than cloned.
            faceGroup = Find("faceGroup");
            moneyG = Find("moneyG");
            moneyBase = moneyG.Find("money");
            offIconBase = moneyG.Find("officon");
            txtG = Find("txtG");
            txtListBase = txtG.GetChild(0);

            var item = new MallGoodsItem(
                bgBase, iconBase, faceGroup, moneyBase, offIconBase, txtListBase, SelectGoods);
            itemList.Add(item);
        }

        private void SelectGoods(MallGoodsItem item) {
            shineIcon.gameObject.SetActive(true);
            // Uses world position, since shineIcon and the item background sit under different
            // parents.
            shineIcon.position = item.bg.position.Clone();
            selectFunc(item);
        }
        public void Show(List<ShopGoods> tabGoodsList) {
            int totalNum = tabGoodsList.Count;
            // The highlight is hidden whenever the list is rebound, because the cell it marked may
            // now hold other goods.
            shineIcon.gameObject.SetActive(false);
            for (int i = itemList.Count; i < totalNum; i++) {
                // Even indexes go to the left column and odd ones to the right. Index 3 gets spX
                // 426 and spY floor(1.5) * 153.5 = 153.5, which places it in the second row, right
                // column.
                var spX = (i % 2) * spNumX;
                var spY = (Mathf.FloorToInt(i / 2f)) * spNumY;
                var tempBg = UnityEngine.Object.Instantiate(bgBase, bgGroup, true);
                var tempIcon = UnityEngine.Object.Instantiate(iconBase, iconG, true);
                var tempMoney = UnityEngine.Object.Instantiate(moneyBase, moneyG, true);
                var tempOffIcon = UnityEngine.Object.Instantiate(offIconBase, moneyG, true);
                var tempTxt = UnityEngine.Object.Instantiate(txtListBase, txtG, true);

                // Rows grow downward, so spY is subtracted from the template's y.
                tempBg.transform.localPosition = new Vector3(bgBase.transform.localPosition.x + spX,
                    bgBase.transform.localPosition.y - spY, 0);
                tempIcon.transform.localPosition = new Vector3(iconBase.transform.localPosition.x + spX,
                    iconBase.transform.localPosition.y - spY, 0);
                tempMoney.transform.localPosition = new Vector3(moneyBase.transform.localPosition.x + spX,
                    moneyBase.transform.localPosition.y - spY, 0);
                tempOffIcon.transform.localPosition = new Vector3(offIconBase.transform.localPosition.x + spX,
                    offIconBase.transform.localPosition.y - spY, 0);
                tempTxt.transform.localPosition = new Vector3(txtListBase.transform.localPosition.x + spX,
                    txtListBase.transform.localPosition.y - spY, 0);


                var tempItem = new MallGoodsItem(tempBg, tempIcon, faceGroup, tempMoney, tempOffIcon, tempTxt, SelectGoods);
                itemList.Add(tempItem);
                // New items are bound here and again in the refresh loop below.
                tempItem.Show(tabGoodsList[i]);
            }

            //刷新
            for (int i = 0; i < itemList.Count; i++) {
                MallGoodsItem temp = itemList[i];
                if (tabGoodsList.Count > i) {
                    temp.Show(tabGoodsList[i]);
                } else {
                    temp.Close();
                }

            }

            //设置长度
            float newHeight = Mathf.CeilToInt(totalNum / 2f) * spNumY;
            contentRect.sizeDelta = new Vector2(contentRect.sizeDelta.x, newHeight);
        }
    }
}
