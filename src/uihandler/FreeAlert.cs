/*
 * Shows a one-button confirmation panel. The static Show opens the "FreeAlert" panel through
 * InitPanel and stores the message, button label, title, free-count text and both callbacks on it.
 * InitFace binds the button and text widgets, and OnLive copies the stored strings into them. Each
 * callback runs just before the panel closes: call from the button, and cancelCall from the close
 * action.
 */
using framework.gui;
using UnityEngine.UI;
using System;

namespace uihandler {
	
	public class FreeAlert : Panel{

		private Action call;
		private Action cancelCall;
		private string msg;
		private string label;
		private string titleLabel;

		private MoneyLabel m;
		private XButton btn;
		private Text txt;
		private Text titleTxt;

        //自由次数文字
        private string freeIntro;
        private Text freeTxt;

        public static void Show(string msg, Action call ,Action cancel, string label, string freeIntro, string titleLabel=null, MonoWapper.LayerDistance distance = MonoWapper.LayerDistance.Lv10) {
            FreeAlert pa = InitPanel<FreeAlert>("FreeAlert", distance);
			pa.call=call;
			pa.msg=msg;
            pa.label = label;
            pa.titleLabel=titleLabel;
            pa.cancelCall = cancel;
            pa.freeIntro = freeIntro;
		}

		protected override void InitFace(){
			this.btn = new XButton(Find("btn0"), "", Click);
            txt = GetChild<Text>("txt");
            this.titleTxt = GetChild<Text>("titleTxt");
            this.freeTxt = GetChild<Text>("freeTxt");
			this.SetVisible(true,false);
            
		}

		protected override void OnLive(){
            this.btn.SetLabel(this.label);
            txt.text=this.msg;
            // A null title falls back to the result of framwork.cc.C.c on a fixed string.
            titleTxt.text=this.titleLabel??framwork.cc.C.c("提示");

            freeTxt.text = this.freeIntro;
		}

		private void Click(){
			if(this.call != null){
				this.call();
			}
			this.Close();
		}

        protected override void ClickClose() {
            if (this.cancelCall != null) {
                this.cancelCall();
            }
            this.Close();
        }

    }
}
