/*
 * Drives the equipment strengthening panel. Once an item is picked through ChooseItem, the panel
 * shows the stat gain, the silver cost, the VIP discount and the success rate. It lets materials
 * be auto-filled or removed one unit at a time, and it sends the request through StrengthModel.
 * materialList is shared by every handler: each entry's count is the amount chosen, and
 * RefreshMaterialInfo redraws the icons and the rate from those counts. RefreshMaterial must run
 * before any material handler, and SelectItem must load the strengthen record before the fill or
 * rate math reads it. The rate toggle switches to a guaranteed mode that drops all materials.
 */
using framwork.cc;
using messages.down;
using static protobufdata.Param;
using strength.model;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using uihandler;

namespace strength.ui
{
    public class StrengthEquip : UIItem
    {
        /// <summary>
        /// The model's strengthDone is wired to StrengthDone, so the panel reloads after each
        /// successful request.
        /// </summary>
        private StrengthModel pm;

        /// <summary>
        /// Holds one icon per child of lessG. Each icon shows a chosen material with its count, and
        /// clicking it removes one unit.
        /// </summary>
        private List<LessIcon> iconList;

        /// <summary>
        /// Selected equipment, or null when none is selected. It decides whether the strengthen
        /// request is sent and whether the tongbao label shows.
        /// </summary>
        private UpdateItem currItem;

        /// <summary>
        /// Owned strengthen materials, sorted by value in descending order. RefreshMaterial
        /// rebuilds the list, and every rebuilt entry starts at count zero.
        /// </summary>
        private List<StrengthMaterial> materialList;

        private readonly Icon itemIcon;
        private readonly Text propTips;
        private readonly Text selectTxt;
        private readonly MoneyLabel money;
        private readonly MoneyLabel tongbao;
        private readonly Text nameTxt;
        private readonly Action showChoose;
        /// <summary>
        /// Strengthen record for the current level. y is used as the starting percent in both the
        /// fill and the rate math, require_vip gates the toggle, and cost and absolutely_succ feed
        /// the money labels.
        /// </summary>
        private protobufdata.Param.Strengthen strengthen;
        private readonly Text rateTxt;
        private readonly Text rateTxt1;
        private readonly Toggle rateToggle;
        private readonly Text vipTips;
        private readonly Text rateToggleLabel;
        private readonly XButton btn1;
        private readonly XButton btn0;
        private readonly XButton btn2;
        private readonly Text rateTitle;

        public StrengthEquip(Transform transformV, Action showChoose)
            : base(transformV)
        {
            this.showChoose = showChoose;
            pm = new StrengthModel();
            pm.strengthDone = StrengthDone;

            Transform iconG = Find("iconGroup");
            Transform faceG = Find("faceGroup");
            Transform txtG = Find("iconTxtG");
            Transform lessG = Find("lessG");

            int max = lessG.childCount;
            iconList = new List<LessIcon>(max);

            // Icon, text and overlay children are paired by index, so iconGroup and iconTxtG need
            // at least as many children as lessG.
            for (int i = 0; i < max; i++)
            {
                LessIcon icon = new LessIcon(iconG.GetChild(i), 100, 100, txtG.GetChild(i), faceG, lessG.GetChild(i));
                icon.OnClick = ClickUndo;
                iconList.Add(icon);
                icon.gameObject.SetActive(false);
            }

            money = new MoneyLabel(Find("money"), Find("moneyTxt"));
            tongbao = new MoneyLabel(Find("tongbao"), Find("tongbaoTxt"));

            itemIcon = new Icon(Find("icon"), 150, 150, Find("iconTxt"), faceG);
            itemIcon.OnClick = ClickIcon;
            GetChild<Text>("t0").text = C.c("强化材料");
            btn0 = new XButton(Find("btn0"), C.c("放入材料"), ClickFillMaterial, Find("btn0Txt"));

            rateTxt = GetChild<Text>("rateTxt");
            rateTxt1 = GetChild<Text>("rateTxt1");
            rateTitle = GetChild<Text>("rateTitle");
            rateToggle = GetChild<Toggle>("rateToggle");
            // Every toggle change goes through SelectChange, which applies the VIP gate before
            // redrawing.
            rateToggle.onValueChanged.AddListener(SelectChange);
            rateToggleLabel = GetChild<Text>("rateToggleTxt");
            propTips = GetChild<Text>("propTips");
            nameTxt = GetChild<Text>("nameTxt");
            selectTxt = GetChild<Text>("selectTxt");
            vipTips = GetChild<Text>("tips");

            selectTxt.text = C.c("选择装备");

            btn1 = new XButton(Find("btn1"), C.c("强化"), ClickStrength, Find("btn1Txt"));
            btn2 = new XButton(Find("btn2"), C.c("更换装备"), ClickChooseEquip, Find("btn2Txt"));
        }

        public void RefreshMaterial()
        {
            // A fresh list drops all earlier counts.
            materialList = new List<StrengthMaterial>();
            int max = managers.Proxies.item.itemList.Count;
            UpdateItem item;
            for (int i = 0; i < max; i++)
            {
                item = managers.Proxies.item.itemList[i];
                // Keeps only inventory items of the strengthen-material type.
                if (item.data.type == (int)utils.ItemType.STRENGTH_MATERIAL)
                {
                    materialList.Add(new StrengthMaterial(item));
                }
            }
            // Descending order makes the auto-fill spend the highest-value material first.
            materialList.Sort(sort);
        }

        private void ClickFillMaterial()
        {
            // Guaranteed mode uses no materials, so filling is ignored while the toggle is on.
            if (rateToggle.isOn)
            {
                return;
            }

            if (materialList.Count == 0)
            {
                Alert.ShowNotice(C.c("没有强化材料"));
            }
            else
            {
                // Starting from the base percent, the loop takes from each material in order the
                // fewest units that reach 100, capped by the amount owned. Example: with base 40
                // and values 25 and 10, with 1 and 9 owned, the first material needs ceil(60/25)=3
                // but only 1 is owned, giving 65. The second then needs ceil(35/10)=4, giving 105,
                // and the loop stops.
                int percent = strengthen.y;
                int idx = 0;
                while (percent < 100)
                {
                    // Stops early when every material has been used before the percent reaches
                    // 100.
                    if (idx >= materialList.Count)
                    {
                        break;
                    }
                    StrengthMaterial vo = materialList[idx];
                    int num = Mathf.CeilToInt((100 - percent) * 1.0f / vo.value);
                    if (vo.item.count < num)
                    {
                        num = vo.item.count;
                    }
                    vo.count = num;
                    percent += num * vo.value;
                    idx++;
                }
            }
            RefreshMaterialInfo();
        }

        /// <summary>
        /// Finds the material whose item is the clicked icon's data and removes one unit from it.
        /// The icon's count text is updated at once, and a full redraw follows. At zero the method
        /// returns before any redraw.
        /// </summary>
        private void ClickUndo(Icon icon)
        {
            int max = materialList.Count;
            StrengthMaterial vo;
            for (int i = 0; i < max; i++)
            {
                vo = materialList[i];
                if (vo.item == icon.data)
                {
                    if (vo.count == 0)
                    {
                        return;
                    }
                    vo.count--;
                    icon.ShowIntro(vo.count.ToString());
                }
            }
            RefreshMaterialInfo();
        }



        /// <summary>
        /// Recomputes the shown rate from the chosen counts, puts the chosen materials on the icons
        /// in materialList order and blanks the rest.
        /// </summary>
        private void RefreshMaterialInfo()
        {
            Debug.Log("RefreshMaterialInfo");
            if (rateToggle.isOn)
            {
                // Guaranteed mode shows a fixed full rate and clears the gain text.
                rateTxt.text = string.Format(C.c("100%"), strengthen.y);
                rateTxt1.text = string.Empty;
            }
            else
            {
                int exp = 0;
                List<StrengthMaterial> list = new List<StrengthMaterial>();
                foreach (StrengthMaterial vo in materialList)
                {
                    // exp is the sum of value times count. Entries with count zero add nothing and
                    // are not placed on icons.
                    exp += vo.value * vo.count;
                    if (vo.count > 0)
                    {
                        list.Add(vo);
                    }
                }

                for (int i = 0; i < iconList.Count; i++)
                {
                    LessIcon icon = iconList[i];
                    // Chosen materials beyond the number of icons still count toward exp but are
                    // not drawn.
                    if (list.Count > i)
                    {
                        StrengthMaterial vo = list[i];
                        icon.ShowData(vo.item);
                        icon.ShowIntro(vo.count.ToString());
                        icon.ShowLess(true);
                    }
                    else
                    {
                        icon.ShowNone();
                        icon.ShowLess(false);
                    }
                }

                if (exp > 0)
                {
                    // The displayed rate is capped at 100, while the gain text keeps the full sum.
                    // For example, base 40 with exp 65 shows 100% and a gain of 65.
                    int percent = strengthen.y + exp;
                    if (percent > 100)
                    {
                        percent = 100;
                    }
                    rateTxt.text = percent + "%";
                    rateTxt1.text = string.Format(C.c(" (提升{0}%)"), exp);
                }
                else
                {
                    rateTxt.text = strengthen.y + "%";
                    rateTxt1.text = string.Empty;
                }


            }
            // The toggle label shows the gap to 100 and is refreshed in both modes. The tongbao
            // cost label shows only when an item is selected and the toggle is on.
            rateToggleLabel.text = string.Format(C.c("100%成功（提升{0}%）"), (100 - strengthen.y));
            tongbao.ShowTongbao(strengthen.absolutely_succ);
            tongbao.SetActive(currItem != null && rateToggle.isOn);
        }

        /// <summary>
        /// Turning the toggle on below the required VIP level sets it back off, which fires this
        /// handler again with false, and posts a notice. An allowed switch to on clears every
        /// chosen material.
        /// </summary>
        private void SelectChange(Boolean bl)
        {
            if (bl && managers.Proxies.player.vo.vipLevel < strengthen.require_vip)
            {
                rateToggle.isOn = false;
                Alert.ShowNotice(string.Format(C.c("VIP{0}才能使用此功能"), strengthen.require_vip));
            }
            else if (bl)
            {
                ClearMaterial();
            }
            RefreshMaterialInfo();
        }

        /// <summary>
        /// Zeroes every count and blanks every icon without recomputing the rate, so callers follow
        /// it with RefreshMaterialInfo, directly or through SelectChange.
        /// </summary>
        private void ClearMaterial()
        {
            foreach (StrengthMaterial vo in materialList)
            {
                vo.count = 0;
            }
            for (int i = 0; i < iconList.Count; i++)
            {
                LessIcon icon = iconList[i];
                icon.ShowNone();
                icon.ShowLess(false);
            }
        }

        /// <summary>
        /// Clicking the item icon and the change button both open the chooser through the
        /// showChoose callback.
        /// </summary>
        private void ClickIcon(Icon obj)
        {
            showChoose();
        }

        private void ClickChooseEquip()
        {
            showChoose();
        }



        /// <summary>
        /// Sends the current counts and toggle state, and the model drops the materials whose count
        /// is zero. Without a selection, only a notice is shown.
        /// </summary>
        private void ClickStrength()
        {
            if (currItem == null)
            {
                Alert.ShowNotice(C.c("请选择强化装备"));
            }
            else
            {
                pm.Strengthen(currItem.stockId, materialList, rateToggle.isOn);
            }
        }



        /// <summary>
        /// Sets the current item and decides which controls show. bl starts as whether an item was
        /// given and turns false when the item is already at top strength. In that case every
        /// strengthening control is hidden, while the item's icon and a message still show.
        /// </summary>
        private void SelectItem(UpdateItem item)
        {
            bool bl = item != null;
            currItem = item;
            btn2.SetActive(currItem != null);
            if (currItem != null)
            {
                if (managers.data.ItemData.IsTopStrength(currItem))
                {
                    // At top strength, the tips text comes from the message stored for code 93.
                    string msg = framework.service.Errors.ReadError(93, null);
                    propTips.text = C.c(msg);
                    itemIcon.ShowData(currItem);
                    bl = false;
                }

                selectTxt.gameObject.SetActive(false);
                propTips.gameObject.SetActive(true);
                nameTxt.gameObject.SetActive(true);
                // The name shows for any selected item, including one at top strength.
                nameTxt.text = framework.utils.ProtobufUtils.GetName(item, true);
            }
            else
            {
                propTips.text = C.c("请选择要强化的装备");
                itemIcon.ShowNone();
                selectTxt.gameObject.SetActive(true);
                propTips.gameObject.SetActive(false);
                nameTxt.gameObject.SetActive(false);
            }
            tongbao.SetActive(currItem != null && rateToggle.isOn);

            vipTips.gameObject.SetActive(bl);
            btn1.SetActive(bl);
            btn0.SetActive(bl);
            money.SetActive(bl);
            rateToggle.gameObject.SetActive(bl);
            rateToggleLabel.gameObject.SetActive(bl);
            rateTxt.gameObject.SetActive(bl);
            rateTxt1.gameObject.SetActive(bl);
            rateTitle.gameObject.SetActive(bl);

            for (int i = 0; i < iconList.Count; i++)
            {
                LessIcon icon = iconList[i];
                icon.SetActive(bl);
            }

            // The strengthen and upgrade records load only for items that can still be
            // strengthened. Otherwise strengthen keeps the value from the last such item.
            if (bl)
            {
                strengthen = managers.data.ItemData.GetStrengthen(item.strength.slevel);
                // The upgrade record is read for the next level, so the values added to the stat
                // are those the item gains from this strengthen.
                Supgrade supgrade = managers.data.ItemData.GetSupgrade(item.strength.slevel + 1);

                itemIcon.ShowData(currItem);
                money.ShowMoney(strengthen.cost);

                string iName = string.Empty;
                int add = 0;
                int start = 0;
                // Each equipment type maps to one stat: a label, the gain from the next-level
                // record and the current value at a fixed Get4Prop index. For a hat at 30 with
                // attack_add 5, the tip reads 30 → 35. Any other type leaves the label empty and
                // both numbers at 0.
                int[] dataArr = framework.utils.ProtobufUtils.Get4Prop(item);
                switch (item.data.type)
                {
                    case (int)utils.ItemType.WEAPON:
                        iName = C.c("耐久");
                        add = supgrade.life_add;
                        start = dataArr[0];
                        break;
                    case (int)utils.ItemType.HAT:
                        iName = C.c("攻击");
                        add = supgrade.attack_add;
                        start = dataArr[2];
                        break;
                    case (int)utils.ItemType.CLOTHES:
                        iName = C.c("防御");
                        add = supgrade.defense_add;
                        start = dataArr[3];
                        break;
                    case (int)utils.ItemType.SHOES:
                        iName = C.c("射速");
                        add = supgrade.a_spd_add;
                        start = dataArr[4];
                        break;
                }
                propTips.text = string.Format("{0}  {1}  →  {2}", iName, start, start + add);

                Vip vipData = managers.data.VipData.GetDataByVipLevel(managers.Proxies.player.vo.vipLevel);
                // The VIP discount is the floored percentage of the cost: a rate of 15 on a cost
                // of 1000 gives 150.
                int num = Mathf.FloorToInt(vipData.strengthen * strengthen.cost * 1.0f / 100);
                string vipLvl = framework.utils.Style.SetColor(vipData.level.ToString(), "#00FF00");
                string n = framework.utils.Style.SetColor(num.ToString(), "#00FF00");
                vipTips.text = string.Format(C.c("*您是VIP{0},可减少{1}银币花费"), vipLvl, n);

                // Clears the materials and replays the toggle's current state through
                // SelectChange, so the VIP gate and the rate text match the new item.
                ClearMaterial();
                SelectChange(rateToggle.isOn);
            }
        }

        /// <summary>
        /// Opening always resets to no selection, and closing only hides the panel.
        /// </summary>
        public void Show(bool bl)
        {
            SetActive(bl);
            if (!bl)
            {
                return;
            }
            SelectItem(null);
        }

        /// <summary>
        /// The negated comparison sorts by value in descending order.
        /// </summary>
        private int sort(StrengthMaterial x, StrengthMaterial y)
        {
            return -x.value.CompareTo(y.value);
        }
        public void ChooseItem(UpdateItem updateItem)
        {
            SelectItem(updateItem);
        }

        /// <summary>
        /// Reloads the item from the item proxy by the stock id of the icon's item, so the panel
        /// shows its new level. It then rebuilds materialList from the refreshed inventory.
        /// </summary>
        private void StrengthDone()
        {
            UpdateItem item = itemIcon.data as UpdateItem;
            SelectItem(managers.Proxies.item.GetItemByStock(item.stockId));
            RefreshMaterial();
        }


    }
}
