/*
 * A tab button that remembers its initial sprite and text colour; Select(true) swaps them for its
 * SpritePicker sprite and its ColorPicker colour. SetData sets the label, index and click action.
 * A click passes this tab to that action without a null check, so SetData must run before the
 * first click.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using component;
using com.xun.events;
using framework.utils;

using framework.gui;
using framework.gui.events;
namespace uihandler {
    public class TabBtn :UIItem{
		private Action<TabBtn> action;
		private string label;
        public int idx;
        public Text txt;
        public Sprite normal;
        public Color normalColor;
        public SpritePicker picker;
        public ColorPicker colorPicker;
        private Button btn;
        public Image image;
        public bool isSelected;
        private Transform alertPoint;


        public TabBtn(Transform transformV, Transform txtT,Transform alertT=null) : base(transformV) {

            this.btn=transformV.GetComponent<Button>();
            image=transformV.GetComponent<Image>();
            this.normal=image.sprite;
            this.alertPoint=alertT;
			if(alertPoint){
				this.alertPoint.gameObject.SetActive(false);
			}
            picker = transformV.GetComponent<SpritePicker>();
            if(txtT == null) {
                this.txt = GetChild<Text>("txt");
            } else {
                txt = txtT.GetComponent<Text>();
            }
            normalColor = txt.color;
            colorPicker = txt.GetComponent<ColorPicker>();
            btn.onClick.AddListener(this.SelectHandler);
        }

		public void SetData(string labelStr ,Action<TabBtn> action, int idx){
            this.idx=idx;
			this.label=labelStr;
            
			this.action=action;
			this.txt.text=this.label;
		}

		protected virtual void SelectHandler(){
			action(this);
		}

		public override void SetActive(bool bl) {
			base.SetActive(bl);
			this.txt.gameObject.SetActive(bl);
			this.ShowAlert(false);
		}

        public void Select(bool bl) {
            this.isSelected = bl;
             // A selected tab stops taking raycasts on its image, so it no longer receives clicks
             // there.
             image.raycastTarget = !bl;
            image.sprite = bl ? picker.sprite : this.normal;
            txt.color = bl ? colorPicker.color : normalColor;
        }

		public void ShowAlert(bool bl){
			if(alertPoint!=null){
                // The alert dot shows only while the tab itself is active, and SetActive hides it
                // whether showing or hiding the tab.
                this.alertPoint.gameObject.SetActive(this.gameObject.activeSelf&&bl);
            }			
		}
    }
}
