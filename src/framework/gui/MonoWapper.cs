/*
 * The base component that maps Unity's Start, OnEnable, OnDisable and OnDestroy onto the
 * InitStart, OnActive, Disabled and OnDispose hooks. On the first enable, OnEnable is ignored
 * because isStart is still false, and Start then runs InitStart followed by OnActive. Later
 * enables call OnActive and disables call Disabled. isActive keeps OnActive from firing twice
 * without a disable in between. The class also offers child lookups that throw when a child is
 * missing, and prefab instantiation through the resource proxy.
 */
using framework.utils;
using System;
using UnityEngine;
using com.jallevia.events;

namespace framework.gui
{
    /// <summary>
    /// wrapper object
    /// </summary>
    public class MonoWapper : MonoEventDispatcher
    {

        public enum LayerName
        {
            TOP = 10,
            TOP_ANI=9,
            ALERT = 8,
            BLOCK = 7,
            ANI_UI=6,         //飞字等动画
   
            NOTICE = 5,      
        
            POPUP_UI = 4,    //弹窗
            SCENE_UI = 3,    //场景界面
            SCENE = 2,        //场景,主角 
        }

        /// <summary>
        /// UIWapper casts these values into a local z distance, so Lv1 sits at z 3 and Lv10 at z 0.
        /// Panel.CloseLv compares them numerically, so lower values count as higher levels.
        /// </summary>
        public enum LayerDistance
        {
            /// <summary>
            /// 第2级界面
            /// </summary>
            Lv1 = 3,

            Lv2 = 2,
            Lv3 = 1,
            /// <summary>
            /// 最上层界面
            /// </summary>
            Lv10 = 0

        }


        protected bool isStart;
        protected bool isActive;

        public MonoWapper()
        {
            
            
        }



        void Start()
        {
            isStart = true;
            InitStart();
            OnActive1();
        }

        /// <summary>
        /// Skipped before Start, since Start itself runs the first activation after InitStart.
        /// </summary>
        void OnEnable()
        {
            if (isStart)
            {
                OnActive1();
            }
        }

        void OnActive1()
        {
          
            if (isActive) return;
            OnActive();
            isActive = true;
        }

        /// <summary>
        /// Disabled1 runs whenever the component is disabled after Start, whether or not OnActive
        /// ran.
        /// </summary>
        void OnDisable()
        {
            if (isStart)
            {
                Disabled1();
            }
        }



        protected virtual void OnActive()
        {
        }
        void Disabled1()
        {
         
            isActive = false;
            Disabled() ;
        }
        protected virtual void Disabled()
        {
        }

        protected virtual void InitStart()
        {


        }

        void OnDestroy()
        {
            OnDispose();
        }
        protected virtual void OnDispose()
        {
            
        }
        public T GetChild<T>(string childName)
        {
            // Throws through Find if the child is missing.
            return Find(childName).GetComponent<T>();
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException naming the child instead of returning null, so
        /// callers never get a null Transform.
        /// </summary>
        public Transform Find(string childName)
        {
            var transform=this.transform.Find(childName);
            if (transform == null)
            {
                throw new ArgumentOutOfRangeException(childName + " 没找到");
            }
            return transform;
        }
        protected static GameObject GetView(string v,Transform parent=null)
        {
            // v is a path relative to "Prefabs/" that the resource proxy loads.
            GameObject tmp = managers.Proxies.res.Load("Prefabs/" + v) as GameObject;
            if (parent == null) return (GameObject)(GameObject.Instantiate(tmp));
            // worldPositionStays is false, so the copy keeps its prefab local layout under the
            // parent.
            return (GameObject)(GameObject.Instantiate(tmp, parent,false));
        }

    }
}
