/*
 * Drives a pager with previous and next buttons. UpdatePage sets pagenum and pagecount, clamps
 * them, and then either shows "page/count" text or, when there is no text, hides whichever button
 * cannot move. A click only calls prevFunc or nextFunc while inside the range, leaving the page
 * change to the caller. When fastFunc is supplied, holding a button steps pages through a
 * per-frame Update listener on an added MonoFrameObject, speeding up the longer it is held, and
 * calls fastFunc to report the new page.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using component;
using com.xun.events;

using framework.gui;
using framework.gui.events;
using framework.utils;

namespace uihandler {
    public class PageUI : UIItem {

        private readonly Text pageTxt;
        public int pagenum;
        public int pagecount;
		public Action prevFunc;
        public Action nextFunc;
		public Action fastFunc;
		public Action pageNumChange;
		private MonoFrameObject frameObj;
        private Transform prevBtn;
        private Transform nextBtn;
        private Transform prevFace;
        private Transform nextFace;
        public int min;

        public PageUI(Transform transformV, Action prevFunc = null, Action nextFunc = null, Action fastFunc=null,Transform txtT=null) : base(transformV) {
            this.nextFunc = nextFunc;
            this.prevFunc = prevFunc;
            this.fastFunc = fastFunc;
			// Fast paging expects StateButton components on both buttons.
			this.useFast = this.fastFunc != null;
            var txtV = txtT??this.transform.Find("txt");
            if(txtV != null) {
                this.pageTxt = txtV.GetComponent<Text>();
            }
            
            this.prevBtn = Find("prevBtn");
            this.nextBtn = Find("nextBtn");
            Button prevBtnC=this.prevBtn.GetComponent<Button>();
            Button nextBtnC = this.nextBtn.GetComponent<Button>();
            prevBtnC.onClick.AddListener(ClickPrev);
            nextBtnC.onClick.AddListener(ClickNext);
            prevFace = prevBtnC.targetGraphic.transform;
            nextFace = nextBtnC.targetGraphic.transform;
			if(useFast) {
				this.frameObj=this.gameObject.AddComponent<MonoFrameObject>();
				var prevSBtn=this.prevBtn.GetComponent<StateButton>();
				var nextSBtn=this.nextBtn.GetComponent<StateButton>();
				prevSBtn.onPress = OnPrevPress;
				nextSBtn.onPress = OnNextPress;
				prevSBtn.onNotPress = OnPrevNotPress;
				nextSBtn.onNotPress = OnNextonNotPress;
			}
		}

        void ClickPrev() {
            if(this.pagenum>min && this.prevFunc!=null){
                this.prevFunc();
            }
        }

        void ClickNext() {
            if(this.pagenum<this.pagecount && this.nextFunc!=null){
                this.nextFunc();
            }
        }

        public void UpdatePage(int num,int count,int min=1) {
            this.min=min;
            // num is raised to at least min, and count to at least num; for example, UpdatePage(0,
            // 0) gives page 1 of 1.
            if(num <= min-1) {
                num=min;
            }
            this.pagenum=num;
            if(count < num) {
                count=num;
            }
            this.pagecount=count;
			// pageNumChange fires before the display is refreshed.
			if(pageNumChange!=null){
				pageNumChange();
			}
			if(this.pageTxt) {
				this.pageTxt.text = this.pagenum+"/"+this.pagecount;
			} else {
                this.prevBtn.gameObject.SetActive(this.pagenum != min);
                this.prevFace.gameObject.SetActive(this.pagenum != min);
                this.nextBtn.gameObject.SetActive(this.pagecount > this.pagenum);
                this.nextFace.gameObject.SetActive(this.pagecount > this.pagenum);
            }
        }

		private bool useFast;
		private float fastTime;
		private bool isPressNext;
		private bool isPressPrev;
		/// <summary>
		/// True while held paging has moved pages without calling fastFunc; releasing the button
		/// then calls fastFunc once.
		/// </summary>
		private bool useChangeFunc;
		void Update(){
			// Runs each frame while a button is held, but only strictly between min and pagecount,
			// so once an end is reached no further steps happen.
			if(this.fastTime!=0
			   && this.pagenum<this.pagecount
			   && this.pagenum>this.min
			   ) {
				var all=Time.time-fastTime;
				int unit=0;
                // The step per frame grows with hold time: nothing for the first 0.5 s, 1 until 1
                // s, 10 until 2 s, then 100. For example, holding next for 1.5 s on page 5 of 40
                // moves to page 15 in one frame.
                if(all>0.5 && all <1f) {
					unit=1;
				}else if(all>=1f && all <2f) {
					unit=10;
				} else if(all>=2f) {
					unit=100;
				}
				if(unit>0){
					if(isPressNext) {
						this.pagenum+=unit;
					} else {
						this.pagenum-=unit;
					}
			
					this.useChangeFunc=true;
					// Hitting either end clamps the page and reports it through fastFunc at once.
					if(this.pagenum >= this.pagecount) {
						this.pagenum=this.pagecount;
						this.fastFunc();
						this.useChangeFunc=false;
					}
					if(this.pagenum <= this.min) {
						this.pagenum=this.min;
						this.fastFunc();
						this.useChangeFunc=false;
					}
					this.UpdatePage(this.pagenum,this.pagecount,this.min);
				}
			
			}
		}
		private void OnNextonNotPress() {
			fastTime=0;
			this.frameObj.RemoveListener(MonoEvent.UPDATE,Update);
			if(this.isPressNext&&this.useChangeFunc) {
				this.fastFunc();
			}
			this.isPressNext=false;
		}

		private void OnPrevNotPress() {
			fastTime=0;
			this.frameObj.RemoveListener(MonoEvent.UPDATE,Update);
			if(this.isPressPrev && this.useChangeFunc) {
				this.fastFunc();
			}
			this.isPressPrev=false;
		}

		private void OnNextPress() {
			isPressNext=true;
			isPressPrev=false;
			// A press steps one page immediately and reports it, then registers Update for held
			// paging, timed from this press.
			this.frameObj.AddListener(MonoEvent.UPDATE,Update);
			fastTime=Time.time;
			if(this.pagenum<this.pagecount) {
				 this.UpdatePage(this.pagenum+1,this.pagecount,this.min);
				this.fastFunc();
				this.useChangeFunc=false;
            }
		}

		private void OnPrevPress() {
			isPressPrev=true;
			isPressNext=false;
			this.frameObj.AddListener(MonoEvent.UPDATE,Update);
			fastTime=Time.time;
			if(this.pagenum>this.min) {
				this.UpdatePage(this.pagenum-1,this.pagecount,this.min);
				this.fastFunc();
				this.useChangeFunc=false;
			}
		}

		public override void SetActive(bool bl) {
			base.SetActive(bl);
			if(this.pageTxt != null) {
				this.pageTxt.gameObject.SetActive(bl);
			}
		}
    }
}
