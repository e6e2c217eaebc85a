/*
 * Displays one item slot: a quality frame on the slot's own Image, a separate face Image for the
 * item's sprite, and an optional corner text. ShowData picks the sprite, quality and corner text
 * from the type of the data object, and ShowRes, ShowQulity, ShowIntro and ShowStrength can also
 * be called directly. The face and the text keep their own visibility, which SetActive reconciles
 * with the slot's. For tips, an attached data object takes precedence over the plain tips string.
 */
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using com.xun.events;
using framework.utils;
using static protobufdata.Param;
using System;
using Object=UnityEngine.Object;
using messages.down;
using utils;

namespace uihandler {
    public class Icon : UIItem {
        private Image face;
        public GameObject faceObj;

		private Text txt;
		private Vector2 txtPos;
		/// <summary>
		/// Set by SetActive(false); cleared by SetActive(true), ShowIntro(null) and ShowNone.
		/// </summary>
		private bool txtHiddenBySetActive;

        public object data;
		private string tips;
        /// <summary>
        /// Last resid passed to ShowRes. A matching resid skips reloading, and ClearRes resets it
        /// to null so the same resid loads again.
        /// </summary>
        private string currResid;
        private string iconBg;
        private int currQ;
        private Image img;
        
        /// <summary>
        /// Face size in pixels; when both are 0, ShowRes uses the sprite's native size instead.
        /// </summary>
        private int resWidth;
        private int resHeight;

		private Action<Icon> onClick;
		/// <summary>
		/// Setting the handler also calls UseClick; OnClickHandler invokes the handler with this
		/// icon.
		/// </summary>
		public Action<Icon> OnClick{
			set{
				this.onClick=value;
				this.UseClick();
			}
			get{
				return this.onClick;
			}
		}

        public Icon(Transform v,int resWidth=0,int resHeight=0, Transform txtV = null, Transform faceGroup = null) : base(v) {
            this.resWidth=resWidth;
            this.resHeight=resHeight;
            this.img = transform.GetComponent<Image>();
            // Without a "face" child, a new Image is built with raycastTarget off, so it does not
            // catch pointer events meant for the slot.
            if (Find("face") == null) {
                this.faceObj = new GameObject("face");
				this.face=this.faceObj.AddComponent<Image>();
                this.face.raycastTarget = false;
                if(faceGroup!=null) {
					this.faceObj.transform.SetParent(faceGroup);
				} else {
					this.faceObj.transform.SetParent(this.transform);
					// When parented to the slot itself, the face gets its own Canvas with
					// overrideSorting and order 10, so it sorts by that order rather than by its
					// place under the parent canvas.
					var cc=	this.faceObj.AddComponent<Canvas>();
					cc.overrideSorting=true;
					cc.sortingOrder=10;
				}

                // The new object is placed at the slot's position with unit scale, because
                // SetParent keeps its world transform from the origin.
                face.transform.position = this.transform.position.Clone();
                face.rectTransform.localScale = new Vector3(1,1,1);
            } else {
                this.faceObj = Find("face").gameObject;
                face = faceObj.GetComponent<Image>();
            }
            Transform txtT;
            if(txtV) {
                txtT = txtV;
            } else {
                // The text comes from txtV, else from a child named "txt", else from one named
                // "Text". It starts hidden, and its local position is saved so that ShowIntro can
                // restore it.
                txtT = Find("txt") ?? Find("Text");
            }
            if(txtT) {
                this.txt = txtT.GetComponent<Text>();
				this.txt.gameObject.SetActive(false);
				this.txtPos=this.txt.transform.localPosition;
            }
			face.gameObject.SetActive(false);
			
        }

        public void ShowData(object data) {
            this.data = data;
			// Goods, UpdateItem and Kungfu also call UseTips, while CaptainInfo, Commando and Ship
			// only set sprite and quality; any other type is just stored in data.
			if(data is Goods) {
				Goods g = data as Goods;
                this.ShowRes(g.resid);
                this.ShowQulity(g.quality);
                UseTips();
            } else if(data is UpdateItem) {
                UpdateItem i = data as UpdateItem;
				this.ShowRes(i.data.resid);
                // The strength level takes precedence over the count when the item has strength
                // data and its type allows strengthening. Otherwise the count shows only above 1:
                // count 3 gives "3", and count 1 gives an empty but active text.
                if(i.strength!=null && managers.constant.ItemType.CanStrengthEquip(i.data.type)) {
                    this.ShowStrength(i.strength.slevel);
                } else {
                    this.ShowIntro(i.count > 1 ? i.count+"" : "");
                }
                this.ShowQulity(i.data.quality);
                UseTips();
            } else if(data is Kungfu) {
                Kungfu kf=data as Kungfu;
				this.ShowQulity(kf.quality);
                this.ShowRes(kf.resid);
                UseTips();
            } else if(data is CaptainInfo) {
                CaptainInfo kf=data as CaptainInfo;
				this.ShowQulity(kf.quality);
                this.ShowRes(kf.resid);
            } else if(data is Commando) {
                Commando kf=data as Commando;
				this.ShowQulity(kf.quality);
                this.ShowRes(kf.resid);
            }else if(data is Ship) {
                Ship kf=data as Ship;
				this.ShowQulity(kf.quality);
                this.ShowRes(kf.resid);
            }
        }

		public void ShowQulity(int q){
            this.currQ=q;
			string icon;
			// Quality 0 uses a fixed default frame; any other value maps to a frame name through
			// ResidData.GetIconQ.
			if(this.currQ==0) {
				icon="图标品质框_7";
			} else {
				icon = managers.data.ResidData.GetIconQ(this.currQ);
			}

			// The sprite loads only when the current one is missing or has a different name, so
			// repeated calls with the same quality load nothing.
			if(img.sprite==null || img.sprite.name!=icon) {
				img.sprite=managers.Proxies.res.LoadSprite("UI/图标品质框",icon);
			}
		}

        public void ShowRes(string resid) {
            if(this.currResid == resid) {
                return;
            }
            this.currResid = resid;
            // The face gets its own instance of the loaded sprite through Object.Instantiate.
            this.face.sprite = Object.Instantiate(managers.Proxies.res.GetRes(resid));
            if(this.resWidth==0 && this.resHeight==0) {
                face.SetNativeSize();
            } else {
                face.rectTransform.sizeDelta = new Vector2(this.resWidth, this.resHeight);
            }

			// A few resource ids also set a fixed tips text from TextData and enable tips; any
			// other id keeps whatever tips text was set before.
			switch(this.currResid) {
				case "item_gold.psd":
					this.tips=managers.data.TextData.GetTxt(6);
					UseTips();
					break;
				case "item_money.psd":
					this.tips=managers.data.TextData.GetTxt(7);
					UseTips();
					break;
				case "item_snum":
					this.tips=managers.data.TextData.GetTxt(8);
					UseTips();
					break;
				case "item_fbnum":
					this.tips=managers.data.TextData.GetTxt(9);
					UseTips();
					break;
				case "item_shelly.psd":
					this.tips=managers.data.TextData.GetTxt(10);
					UseTips();
					break;
				case "item_exp.psd":
					this.tips=managers.data.TextData.GetTxt(11);
					UseTips();
					break;
				
			}
            // The face follows the slot's own active flag, so loading into a hidden slot leaves
            // the face hidden until SetActive(true).
            this.faceObj.SetActive(this.gameObject.activeSelf);
        }

        public void ClearRes() {
            this.currResid = null;
            this.face.sprite = null;
            this.faceObj.SetActive(false);
			// Quality 0 restores the default frame.
			this.ShowQulity(0);
        }

		private void ShowStrength(int sleve){
			if(this.txt == null){
				return;
			}
			// Level 0 empties the text but leaves its active state unchanged. Any other level
			// shows "+N" in bold yellow at the upper right; for example, level 5 gives "+5".
			if(sleve==0) {
					this.txt.text="";
				return;
			}
			this.txt.alignment=TextAnchor.UpperRight;
			this.txt.gameObject.SetActive(true);

			this.txt.text="<b>"+Style.SetColor("+"+sleve,"#FFFF00")+"</b>";
		}

		public void ShowNum(long num){
            this.ShowIntro(DisStyle.GetSimpleNum(num));
        }

		public void ShowIntro(object intro){
			if(this.txt == null){
				return;
			}
			// A non-null intro is shown at the lower right at the saved position. Null hides the
			// text and clears the SetActive flag, so a later show does not bring it back.
			if(intro!=null){
				this.txt.alignment=TextAnchor.LowerRight;
				this.txt.gameObject.SetActive(true);
				this.txt.text=intro.ToString();
				this.txt.transform.localPosition=txtPos;
                
			}else{
				this.txtHiddenBySetActive=false;
				this.txt.gameObject.SetActive(false);
			}
			
		}

		public virtual void ShowNone() {
            this.ClearRes();
			this.tips=null;
			data=null;
			if(this.txt!=null){
				this.txtHiddenBySetActive=false;
				this.txt.gameObject.SetActive(false);
			}
		}

		protected override void ShowTips(){
			// An attached data object takes precedence for tips; the plain tips text is used only
			// when data is null.
			if(data!=null){
				Tips.ShowTips(data,this.rect);
			}else if(!string.IsNullOrEmpty(this.tips)){
				Tips.ShowTips(this.tips,this.rect);
			}
		}

		protected override void CloseTips(){
			Tips.CloseItemTips();
		}

		protected override void OnClickHandler(){
			if(this.OnClick!=null){
				this.OnClick(this);
			}
		}
		
		/// <summary>
		/// Text hidden here comes back on show, while text hidden by the icon itself stays hidden;
		/// the face is only shown when a sprite is loaded.
		/// </summary>
		public override void SetActive(bool bl){
			base.SetActive(bl);
			if(this.txt!=null){
				if(!bl){
					if(this.txt.gameObject.activeSelf){
						this.txtHiddenBySetActive=true;
						this.txt.gameObject.SetActive(false);
					}
				}else if(this.txtHiddenBySetActive){
					this.txtHiddenBySetActive=false;
					this.txt.gameObject.SetActive(true);
				}
			}
			if(this.face.sprite != null){
				this.faceObj.SetActive(bl);
			}
		}

        public void SetGray(bool gray) {
            // Greys both the face and the quality frame.
            Style.SetGray(this.face, gray);
            Style.SetGray(this.img, gray);
        }
    }
}
