/*
 * The base for UI components built from prefabs. InitUI instantiates the prefab under a canvas,
 * adds the subclass, resets scale and position, and applies the layout and name. InitAwake runs
 * exactly once, after both Unity's Awake and InitUI's setup, whichever comes last. Visibility is
 * expressed through local z: uiDistance when visible, -1000 when hidden.
 */
using System;
using com.jallevia.events;
using UnityEngine;

namespace framework.gui
{
    public class UIWapper : MonoWapper
    {

        public RectTransform rect;
        bool isInitDone;
        bool isAwakeDone;
        public string uiName;
        protected float uiDistance;
        public bool isVisible = true;
        public static T InitUI<T>(String resname, framework.gui.canvas.MyCanvas canvas=null, LayerDistance distance = LayerDistance.Lv1)
         where T : UIWapper
        {
            // The canvas defaults to Core.uiCanvas.
            if (canvas == null) canvas = Core.uiCanvas;
            GameObject showobj = GetView(resname, canvas.gameObject.transform);
            
            // On an active prefab, AddComponent runs Awake right away while isInitDone is still
            // false, so the InitDone call below is the one that fires InitAwake.
            UIWapper waUI = (UIWapper)showobj.AddComponent<T>();
			waUI.rect = waUI.transform.GetComponent<RectTransform>();
            waUI.rect.localScale = new Vector3(1, 1, 1);
			waUI.rect.localPosition = new Vector3(0, 0, 1);
            // For example, Lv1 becomes distance 3.
            waUI.InitLayout((int)distance);
			// Stores the full resource path. Panel.InitPanel overwrites it with the bare name.
			waUI.uiName = resname;
            waUI.isInitDone = true;
            waUI.InitDone();
            return (T)waUI;
        }




        void Awake()
        {
            isAwakeDone = true;
            InitDone();
        }


        void InitDone()
        {

            // Each flag is set once, so the first of the two calls does nothing and the second
            // runs InitAwake.
            if (isAwakeDone && isInitDone)
            {
                InitAwake();
            }
        }

        protected virtual void InitAwake()
        {
        }



        #region Layout

        protected virtual void InitLayout(float distance = 0)
        {

            this.SetLayout(distance);
            this.SetVisible(true, true);

        }
        public void SetLayout(float distance = 0)
        {
            uiDistance = distance;

        }

        public void SetVisible(Boolean bl = true, bool isMust = false)
        {
            // Does nothing when the state is unchanged unless isMust is set. For example, a
            // visible Lv1 UI sits at z 3 and a hidden one at z -1000.
            if (isVisible == bl && !isMust) return;
            isVisible = bl;
            if (bl)
            {
                this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, (float)uiDistance);
            }
            else
            {

                this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, (float)-1000);
            }
        }
        #endregion



    }



}
