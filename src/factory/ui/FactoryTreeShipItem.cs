/*
 * Represents one ship node of the upgrade tree. The constructor sets its frame sprite, name, grade
 * and picture, and wires the button. ShowOpen locks or unlocks the node, and ShowOwner fills the
 * inventor name. RefreshVisible hides the node while its frame lies outside the 1080p screen rect.
 */
using framework;
using framework.gui.canvas;
using framwork.cc;
using managers;
using managers.data;
using messages.down;
using System;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using Param = protobufdata.Param;

namespace factory.ui
{
    public class FactoryTreeShipItem : UIItem
    {
        public Param.Ship ship;
        private Image shipImage;
        private const string path = "UI/船只树";
        public Action<Param.Ship> clickFunc;
        private bool isLock;
        private Transform wu;
        private Text makerName;
        private Text makerTitle;
        private RectTransform mbRect;
        private Transform txtG;

        public FactoryTreeShipItem(Transform transformV, Transform shipT, Transform txtT, Transform wuT, Param.Ship ship, Action<Param.Ship> clickFunc) : base(transformV)
        {
            this.ship = ship;
            this.clickFunc = clickFunc;

            // Ship id 1 uses quality 2, and the frame sprite suffix is quality minus one, so
            // quality 3 loads suffix 2.
            int quality = ship.id == 1 ? 2 : ship.quality;
            GetChild<Image>("mb").sprite = Proxies.res.LoadSprite(path, "船只树_" + (quality - 1));
            mbRect = GetChild<RectTransform>("mb");

            wu = wuT;
            txtG = txtT;
            txtT.Find("ship").GetComponent<Text>().text = ship.name;
            txtT.Find("grade").GetComponent<Text>().text = string.Format(C.c("{0}阶"), ship.grade);

            shipImage = shipT.GetComponent<Image>();
            ShipFace face = new ShipFace(shipImage);
            face.Show(ship.id);

            // Only ships with id 4 or above get the inventor texts, so ShowOwner relies on one of
            // those ids.
            if (ship.id >= 4)
            {
                makerName = txtT.Find("name").GetComponent<Text>();
                makerTitle = txtT.Find("Text").GetComponent<Text>();
                makerTitle.text = C.c("发明者");
            }

            GetChild<Button>("btn").onClick.AddListener(ClickHandler);
        }

        private void ClickHandler()
        {
            // A locked node only shows a notice naming the ship at prev_id and does not invoke
            // clickFunc.
            if (isLock)
            {
                Param.Ship prevShip = ShipData.GetShipById(ship.prev_id);
                Alert.ShowNotice(string.Format(C.c("需要先建造出{0}"), prevShip.name));
                return;
            }
            clickFunc(ship);
        }

        public void ShowOpen(bool has)
        {
            isLock = !has;
            wu.gameObject.SetActive(!has);
            // Unbuilt ships are drawn as a black silhouette with the wu marker shown.
            shipImage.color = has ? Color.white : Color.black;
        }

        public void ShowOwner(UpgradeTree.Owner owner)
        {
            makerName.text = owner != null ? DisStyle.GetRoleName(owner.name) : C.c("无");
        }

        public void RefreshVisible()
        {
            Rect screenRect = Core.uiCanvas.size1080P;
            // Both rects are compared in 1080p scaled space, so a node that is partly on screen
            // stays active.
            Rect itemRect = MyCanvas.Get1080PSacleSize(mbRect.position, mbRect.rect);
            bool visible = screenRect.Overlaps(itemRect);
            SetActive(visible);
        }

        public override void SetActive(bool bl)
        {
            base.SetActive(bl);
            shipImage.gameObject.SetActive(bl);
            txtG.gameObject.SetActive(bl);
            // The wu marker only shows on a node that is both active and locked.
            wu.gameObject.SetActive(bl && isLock);
        }
    }
}
