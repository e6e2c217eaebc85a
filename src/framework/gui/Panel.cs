/*
 * The base class for stacked windows. The static panelList caches up to six panels in recency
 * order, and its last entry is the panel on top. InitPanel reuses a cached panel by name or
 * instantiates "module/<name>". It then hides the previous top, pushes the panel, and destroys the
 * oldest entries beyond six. Opening and closing take two steps: needLive or needDie is set before
 * SetActive, so OnActive fires OnLive and Disabled fires OnDead. isLiving records whether a panel
 * is logically open. PanelBlock registration follows the enable state.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace framework.gui
{
    /// <summary>
    /// 窗口基类
    /// </summary>
    public class Panel : UIWapper
    {
        private const int PoolNum = 6;

        /// <summary>
        /// Order is by recency: InitPanel and CloseLv move a shown panel to the end.
        /// </summary>
        static readonly List<Panel> panelList = new List<Panel>(6);

        public MonoWapper.LayerDistance panelLv;
        bool needLive;
        bool needDie;

        bool isLiving;

        public static void Clear()
        {
            // Destroys every cached panel without setting needDie, so Disabled does not call
            // OnDead for them.
            for (int i = 0; i < panelList.Count; i++)
            {
                var panel = panelList[i];
                Destroy(panel.gameObject);
            }
            panelList.Clear();
        }

        #region 缓存

        /// <summary>
        /// 获取界面
        /// </summary>
        /// <param name="uiname">界面名称</param>
        public static Panel GetPanel(string uiname)
        {
            for (int i = 0; i < panelList.Count; i++)
            {
                var panel = panelList[i];
                // Returns the first cached panel whose uiName matches, whether open or closed.
                if (panel.uiName == uiname) return panel;
            }
            return null;
        }

        /// <summary>
        /// 会有缓存
        /// </summary>
        public static T InitPanel<T>(string resname, LayerDistance lv = LayerDistance.Lv1) where T : Panel
        {
            Panel panelReady =
                panelList.FirstOrDefault((PanelSave) =>{ return PanelSave.uiName == resname; });



            if (panelReady == null)
            {
                // The new panel is active but Start has not run yet, so setting needLive here
                // still reaches its first OnActive.
                panelReady = InitUI<T>("module/" + resname, null, lv) as Panel;
                panelReady.needLive = true;
                // Overwrites the "module/" path that InitUI stored, so the cache lookup above
                // matches on the bare name.
                panelReady.uiName = resname;
            }
            else
            {
               panelReady.needLive = true;
                panelReady.gameObject.SetActive(true);

                // Removed here and re-added below so the reused panel moves to the top of the
                // list.
                panelList.Remove(panelReady);
            }
            if (panelList.Count > 0)
            {
                Panel lastPanel = panelList[panelList.Count - 1];
                // The previous top is only hidden. isLiving stays true and needDie is false, so
                // OnDead is not called and CloseLv can show it again later.
                lastPanel.gameObject.SetActive(false);
            }
            panelList.Add(panelReady);

            // Opening a seventh distinct panel destroys panelList[0], the panel shown least
            // recently, without calling OnDead.
            while (panelList.Count > PoolNum)
            {
  
                Delete(panelList[0]);
            }
            // Set on every call, so reopening a cached panel can change its level.
            panelReady.panelLv = lv;
            return (T)panelReady;
        }

        private static PanelBlock blocker;

        public static PanelBlock Blocker
        {
            get
            {
                if (blocker == null)
                {
                    // Looked up lazily under the UI canvas and cached after the first call.
                    blocker = Core.uiCanvas.transform.Find("panelBlocker").GetComponent<PanelBlock>();
                }
                return blocker;

            }
        }








        #endregion


        #region 关闭


        /// <summary>
        /// Walks from top to bottom and closes each living panel whose level value is at most lv. A
        /// visible panel gets needDie and is disabled, so Disabled calls OnDead. A hidden one gets
        /// no disable callback, so OnDead is called directly. The topmost living panel with a
        /// greater value is shown and moved to the top. For example, with [A Lv1=3, B Lv2=2, C
        /// Lv10=0], closing at Lv2 closes C and B and shows A. Closed panels stay cached in the
        /// list.
        /// </summary>
        public static void CloseLv(LayerDistance lv = LayerDistance.Lv1)
        {
            Panel openPanel = null;
            for (int i = panelList.Count - 1; i >= 0; i--)
            {

                var panel = panelList[i];

                if (panel.panelLv <= lv)
                {
                    if (panel.isLiving)
                    {
                        if (panel.gameObject.activeSelf)
                        {
                            panel.needDie = true;
                            panel.gameObject.SetActive(false);
                        }
                        else
                        {
                            panel.isLiving = false;
                            panel.OnDead();
                            Debug.Log("关闭{" + panel.title + "界面}");
                        }

                    }

                }
                else if (openPanel == null)
                {
                    if (panel.isLiving) openPanel = panel;
                }
            }
            if (openPanel != null)
            {
                openPanel.gameObject.SetActive(true);

                panelList.Remove(openPanel);
                panelList.Add(openPanel);
            }

        }

        /// <summary>
        /// 删除panel
        /// </summary>
        static void Delete(Panel panel)
        {
            // Destroys the panel without calling OnDead.
            panelList.Remove(panel);
            Destroy(panel.gameObject);
        }


        #endregion


        #region 显示隐藏的回调

        protected sealed override void OnActive()
        {
            base.OnActive();
            // Registers on every enable, paired with Remove in Disabled.
            Blocker.Add(this);
            if (needLive)
            {
                isLiving = true;
                // OnLive runs deferred through Core.CallLater, and only when the panel was opened
                // by InitPanel. Clearing needLive keeps re-shows from CloseLv from firing it
                // again.
                Core.CallLater(OnLive);
                Debug.Log("打开{" + this.title + "}界面");
            }
            needLive = false;

        }
        protected override void InitLayout(float distance = 0f)
        {
            SetLayout(distance);
            // Unlike the UIWapper base, the panel stores its distance but starts hidden at z
            // -1000. isMust forces this even though isVisible is already true.
            SetVisible(false,true);
        }



        #endregion


        #region 组织方法

        protected override void InitAwake()
        {
            var bg=this.transform.FindChild("bg");
            if (bg != null)
            {
                // If a "bg" child exists, it must contain "closeBtn".
                var button = bg.FindChild("closeBtn").gameObject.GetComponent<Button>();
                button.onClick.AddListener(ClickClose);
            }
           
            // Turns off the MonoBehaviour OnGUI layout pass.
            base.useGUILayout = false;
            InitFace();
        }

        protected virtual void InitFace()
        {

        }



        #region 回调事件




        protected virtual void OnLive()
        {
        }

        protected virtual void OnDead()
        {
        }
        #endregion


        /// <summary>
        /// PanelBlock calls this on the topmost active panel when the backdrop is clicked.
        /// </summary>
        public virtual void ClickBlock()
        {
            ClickClose();
        }
        protected virtual void ClickClose()
        {
            Close();
        }


      

        protected virtual void Close()
        {
            // Closes every panel at this level value or lower, not only this one.
            CloseLv(panelLv);
        }



        protected sealed override void Disabled()
        {
            Blocker.Remove(this);
            // needDie is set only by CloseLv, so hiding a panel for another one does not count as
            // closing it.
            if (needDie)
            {
                isLiving = false;
                OnDead();
                Debug.Log("关闭{" + title + "}界面");
            }
            needDie = false;
        }

        protected sealed override void OnDispose()
        {
            
        }
        #endregion

      private  string _title; 

        string title { get {
                // Falls back to uiName when no title has been set.
                if (string.IsNullOrEmpty(_title)) return this.uiName;
                return _title;
            }}


        public void SetTitle(string v)
        {
            _title = v;
            // Looks for titleTxt directly under the panel first, then under bg. If neither exists,
            // only _title is updated.
            var nameTxt = this.transform.Find("titleTxt");
            if (nameTxt == null)
            {
                nameTxt = this.transform.Find("bg/titleTxt");
            }
            if (nameTxt != null)
            {
                nameTxt.GetComponent<Text>().text = v;

            }
        }
    }




}
