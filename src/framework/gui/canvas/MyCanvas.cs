/*
 * Wraps a GameObject that holds a Canvas, caching its transform and component. At construction it
 * computes the 16:9 rectangle that fits centered inside the canvas pixel rect. WorldToUIPoint
 * turns a world position into canvas-local coordinates through the canvas camera. The static
 * Get1080PSacleSize maps a UI-camera world point plus a rect into screen pixels scaled by the
 * canvas scaleFactor.
 */
using UnityEngine;
using utils;


namespace framework.gui.canvas
{
    public class MyCanvas
    {
		public GameObject gameObject;
		public Canvas canvas;
       protected MonoEventObject mono;
		public Transform transform;

        public Rect size1080P;

		public MyCanvas (GameObject  gameObject)
        {
            this.gameObject = gameObject;
            this.transform = gameObject.transform;
            this.canvas = gameObject.transform.GetComponent<Canvas>();
           
            // Computed once here, so it does not follow later changes in screen size.
            this.size1080P=this.Get1080PSacleSize();
        }

        public Vector3 WorldToUIPoint( Vector3 position)
        {
            Vector2 vector2;
            // Needs a worldCamera on the canvas. The Vector2 result becomes a Vector3 with z 0.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(this.canvas.transform as RectTransform,
             this.canvas.worldCamera.WorldToScreenPoint(position), this.canvas.worldCamera, out vector2);
            return vector2;
        }



        /// <summary>
        /// 获取 1080p的缩放矩形
        /// </summary>
        /// <returns></returns>
        Rect Get1080PSacleSize()
        {

            float x = (float)1920 / (canvas.pixelRect.size.x);
            float y = (float)1080 / (canvas.pixelRect.size.y);
            float target = (float)1920 / (float)1080;
            Vector2 position  =new Vector2();
            Vector2 size = canvas.pixelRect.size.Clone();
            // On a 1600x1200 screen, x is 1.2 and y is 0.9, so the height is cut to 900 and y is
            // offset by 150.
            if (x > y)
            {
                size.y = size.x / target;
                position.y = (canvas.pixelRect.height - size.y) / 2;
            }
            else if (x < y)
            {
                size.x = size.y * target;
                position.x = (canvas.pixelRect.width - size.x) / 2;
            }
            Rect  screenRect = new Rect(position, size);
            return screenRect;
        }


        /// <summary>
        /// 获取同屏的矩形
        /// </summary>
        /// <param name="position">世界坐标</param>
        /// <param name="rect">IconRect</param>
        /// <returns> 返回等比的矩形</returns>
        public static Rect Get1080PSacleSize(Vector2 position,Rect  rect)
        {

            Vector2 colidPosition = (Vector2)Core.uiCamera.WorldToScreenPoint(position);
            float factor=Core.uiCanvas.canvas.scaleFactor;
            // rect is in canvas units. With a factor of 2, a rect at (10,20) of size 50x50 is
            // offset by (20,40) and becomes 100x100.
            colidPosition += rect.position * factor;
            Rect screenRect = new Rect(colidPosition,rect.size * factor);
            return screenRect;
        }
    }
}
