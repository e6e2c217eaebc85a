/*
 * Lets the user pick a quantity of an item to recycle. Show opens the panel and returns it, and
 * the caller then passes the item to ShowRecycle, which sets the unit price, the name and a slider
 * range from 1 to the item count. The slider and the input field stay in step: editing the input
 * moves the slider, and each slider change recomputes the total and rewrites the input. OK passes
 * the chosen quantity to okCall.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using component;
using messages.down;

using framework.gui;
using framework.utils;


namespace uihandler {
    public class MoneySlider : Panel {
		private Action<int> okCall;
		private Action cancelCall;
        private string okLabel;
        private string titleLabel;
        
        

        private int selectedValue;
        private Slider slider;
        private InputField input;
        private MoneyLabel m, mAll;
        private XButton btn;
		private int price;

        public static MoneySlider Show(Action<int> okCall = null, Action cancelCall=null,string titleLabel = null,string okLabel=null) {
            MoneySlider pa = InitPanel<MoneySlider>("moneySliderPanel", MonoWapper.LayerDistance.Lv2);
			pa.okCall=okCall;
            pa.cancelCall=cancelCall;
			pa.okLabel = okLabel;
			pa.titleLabel = titleLabel;
            return pa;
        }

        protected override void InitFace() {
            GetChild<Text>("titleTxt").text = this.titleLabel ?? framwork.cc.C.c("选择");
           
            this.btn = new XButton(Find("okBtn"), null, ClickOk, Find("okBtnTxt"));
            this.btn.SetLabel(this.okLabel ?? framwork.cc.C.c("确定"));

            this.slider = this.GetChild<Slider>("slider");
            this.slider.onValueChanged.AddListener(SliderChanged);
            this.input=this.GetChild<InputField>("input");
            this.input.onEndEdit.AddListener(OnEndEdit);
            this.m = new MoneyLabel(Find("m0"), Find("m0Txt"));
            this.mAll = new MoneyLabel(Find("m1"), Find("m1Txt"));
			GetChild<Text>("t0").text=framwork.cc.C.c("回收价格");
			GetChild<Text>("t1").text=framwork.cc.C.c("数量");
			GetChild<Text>("t2").text=framwork.cc.C.c("获得银币");
            this.SetVisible(true,false);

        }

        void OnEndEdit(string v) {
            int parsed;
            if(int.TryParse(v, out parsed)) {
                // Setting slider.value clamps it to the slider's range and fires SliderChanged
                // when the value changes. For example, typing 50 with 7 items sets 7 and rewrites
                // the input to "7".
                this.slider.value= parsed;
            }
        }

        void SliderChanged(float value) {
            this.selectedValue = (int)value;
            // Total equals unit price times quantity; for example, 20 times 3 shows 60.
            this.mAll.ShowMoney(this.price * this.selectedValue);
            input.text=this.slider.value.ToString();
        }

        void ClickOk() {
            // The panel closes here only when okCall was supplied.
            if(this.okCall != null) {
                this.okCall(this.selectedValue);
                this.Close();
            }
        }

        protected override void ClickClose() {
            base.ClickClose();
            if(this.cancelCall != null) {
                this.cancelCall();
            }
        }

        public void ShowRecycle(UpdateItem item) {
			this.price = ProtobufUtils.GetPrice(item);
            GetChild<Text>("cardNameTxt").text = ProtobufUtils.GetName(item, true);
			this.slider.minValue = 1;
			this.slider.maxValue =  item.count;
			this.slider.value =1;
			this.m.ShowMoney(price);
            
            // The input length limit is ceil(maxValue / 10); for example, 250 items allow 25
            // characters.
            input.characterLimit=Mathf.CeilToInt(slider.maxValue/10f);
            input.characterValidation=InputField.CharacterValidation.Integer;
            // Written directly because setting the value to 1 fires no change event when the
            // slider already stood at 1.
            input.text=this.slider.value.ToString();
        }
    }
}
