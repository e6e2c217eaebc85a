/*
 * Runs the strengthen panel with a single tab; each time the panel goes live it selects that tab
 * and refreshes the equip view's materials. When StrengthEquip asks for an item, ChooseEquip is
 * opened and the picked item is routed back into equip.ChooseItem.
 */
using framework.gui;
using managers;
using messages.down;
using strength.ui;
using uihandler;
using UnityEngine;

namespace strength {
    public class Strength : framework.gui.Panel {
        private TabGroup tab;
        private ui.StrengthEquip equip;

        public static void Show() {
            InitPanel<Strength>("strength", MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace() {
            SetTitle(framwork.cc.C.c("强化"));
            equip = new StrengthEquip(Find("equip"), ShowChoose);
            tab = new TabGroup(Find("tab"), SelectTab, Find("tabTxtG"));
            var list = new string[] { framwork.cc.C.c("强化") };
            tab.SetData(list);
            SetVisible(true, false);
        }

        protected override void OnLive() {
            tab.Select(0, true);
            equip.RefreshMaterial();
        }

        private void SelectTab(int index) {
            // Only tab 0 exists, so the equip view is shown whenever a tab is selected.
            equip.Show(index == 0);
        }

        private void ShowChoose() {
            var choosePanel = ChooseEquip.Show(ChooseItem);
            choosePanel.ShowChoose();
        }

        private void ChooseItem(UpdateItem obj) {
            equip.ChooseItem(obj);
        }
    }
}
