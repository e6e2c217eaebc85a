/*
 * Horizontal scrolling list of charge items fed by ChargeModel. Show or ShowCard asks the model to
 * fetch, and its reply callback makes the view visible and calls ShowData with one of the two
 * lists, the other null. The first child of each group forms a template item. ShowData clones the
 * template parts for every index past the pool, places them spNum apart and widens the content,
 * then rebinds or closes every pooled item. The pool only grows, so surplus items are hidden
 * rather than destroyed.
 */
using framework.gui;
using framework.mvc;
using framwork.cc;
using uihandler;
using messages;
using UnityEngine;
using static protobufdata.Param;
using UnityEngine.UI;
using System.Collections.Generic;
using framework.utils;
using managers;
using mall.model;
using messages.down;

namespace mall.ui {
    public class ChargeUI : UIItem {

        private ChargeModel pm;
        private RectTransform contentRect;
        private Transform bgGroup;
        private Transform bgBase;
        private Transform txtG;
        private Transform txtListBase;
        private Transform iconGroup;
        private Transform iconBase;
        private Transform btnG;
        private Transform btnBase;
        private Transform caidaiGroup;
        private Transform caidaiBase;
        /// <summary>
        /// Horizontal step in local units between neighbouring items, also used per item to size
        /// the content width.
        /// </summary>
        private const int spNum = 328;
        private List<ChargeItem> itemList;

        public ChargeUI(Transform transformV)
            : base(transformV) {
            pm = new ChargeModel(DataDone, CardDataDone);
            var faceVt = Find("items/view/content");
            contentRect = faceVt.GetComponent<RectTransform>();
            bgGroup = faceVt.Find("bgGroup");
            bgBase = bgGroup.GetChild(0);
            txtG = faceVt.Find("txtListGroup");
            txtListBase = txtG.GetChild(0);
            iconGroup = faceVt.Find("iconGroup");
            iconBase = iconGroup.GetChild(0);
            btnG = faceVt.Find("btnG");
            btnBase = btnG.GetChild(0);
            caidaiGroup = faceVt.Find("caidaiGroup");
            caidaiBase = caidaiGroup.GetChild(0);

            itemList = new List<ChargeItem>();
            // The template item wraps the original child-0 transforms, so it is item 0 and is
            // never cloned anew.
            var item = new ChargeItem(txtListBase, bgBase, iconBase, btnBase, caidaiBase);
            itemList.Add(item);
        }

        private void CardDataDone(List<PurchaseCardUI.ProductInfo> data) {
            SetActive(true);
            ShowData(null, data);
        }

        private void DataDone(List<PurchaseUI.ProductInfo> data) {
            SetActive(true);
            ShowData(data, null);
        }

        private void ShowData(List<PurchaseUI.ProductInfo> data, List<PurchaseCardUI.ProductInfo> cardData) {
            // Exactly one list must be non-null: the count comes from data when it is set,
            // otherwise from cardData.
            int totalNum = (data != null ? data.Count : cardData.Count);
            //创建
            for (int i = itemList.Count; i < totalNum; i++) {
                // Item i sits i * 328 to the right of the template, so index 2 is offset by 656.
                var spX = i * spNum;
                // Each clone goes under the same group as its template, so every part type stays
                // in its own group.
                var tempBg = UnityEngine.Object.Instantiate(bgBase, bgGroup, true);
                var tempTxt = UnityEngine.Object.Instantiate(txtListBase, txtG, true);
                var tempIcon = UnityEngine.Object.Instantiate(iconBase, iconGroup, true);
                var tempBtn = UnityEngine.Object.Instantiate(btnBase, btnG, true);
                var tempCaidai = UnityEngine.Object.Instantiate(caidaiBase, caidaiGroup, true);

                // Only x moves; y comes from the template and z is reset to 0.
                tempBg.transform.localPosition = new Vector3(bgBase.transform.localPosition.x + spX,
                    bgBase.transform.localPosition.y, 0);
                tempTxt.transform.localPosition = new Vector3(txtListBase.transform.localPosition.x + spX,
                    txtListBase.transform.localPosition.y, 0);
                tempIcon.transform.localPosition = new Vector3(iconBase.transform.localPosition.x + spX,
                    iconBase.transform.localPosition.y, 0);
                tempBtn.transform.localPosition = new Vector3(btnBase.transform.localPosition.x + spX,
                   btnBase.transform.localPosition.y, 0);
                tempCaidai.transform.localPosition = new Vector3(caidaiBase.transform.localPosition.x + spX,
                   caidaiBase.transform.localPosition.y, 0);


                //插入
                var tempItem = new ChargeItem(tempTxt, tempBg, tempIcon, tempBtn, tempCaidai);
                itemList.Add(tempItem);
                if (data != null) {
                    // New items are bound here and bound again by the refresh loop below.
                    tempItem.Show(data[i]);
                } else {
                    tempItem.ShowCard(cardData[i]);
                }
            }
            // Four items give a content width of 4 * 328 = 1312.
            int newWidth = totalNum * spNum;
            contentRect.sizeDelta = new Vector2(newWidth, contentRect.sizeDelta.y);

            //刷新
            for (int i = 0; i < itemList.Count; i++) {
                ChargeItem temp = itemList[i];
                if (data != null) {
                    if (data.Count > i) {
                        temp.Show(data[i]);
                    } else {
                        temp.Close();
                    }
                } else {
                    if (cardData.Count > i) {
                        temp.ShowCard(cardData[i]);
                    } else {
                        temp.Close();
                    }
                }

            }
        }

        public void ShowCard() {
            pm.PurchaseCardUI();
        }

        public void Show() {
            pm.PurchaseUI();
        }

        public void Close() {
            SetActive(false);
        }

        public void ClearPool() {
            pm.ClearPool();
        }
    }
}
