/*
 * Global switch for UI input. SetInteractive sets a static flag and activates or deactivates the
 * scene's EventSystem object, and both IsPointerOverUIObject checks report a hit whenever input is
 * off, so callers treat the pointer as blocked. DisableInteractiveInTime turns input off and
 * schedules turning it back on through Core.delay.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace framework.utils
{
    public class TouchUtils {

    public static bool isInteractive=true;

    private static EventSystem current;

    //是否点击到了UI元素（item）
    public static bool IsPointerOverUIObject()
    {
        if (!isInteractive || EventSystem.current==null)
            return true;
        PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
        eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventDataCurrentPosition, results);

        return results.Count > 0;
    }

    public static bool IsPointerOverUIObject(Canvas canvas,Vector2 screenPosition)
    {
        if (!isInteractive || EventSystem.current == null)
            return true;
        PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
        eventDataCurrentPosition.position = screenPosition;
        // Only the given canvas's GraphicRaycaster is queried, so UI on other canvases is not
        // counted, and the canvas must carry that component.
        GraphicRaycaster uiRaycaster = canvas.gameObject.GetComponent<GraphicRaycaster>();

        List<RaycastResult> results = new List<RaycastResult>();
        uiRaycaster.Raycast(eventDataCurrentPosition, results);

        return results.Count > 0;
    }

    /// <summary>
    /// Caches the last non-null EventSystem.current. This lets SetInteractive(true) still reach and
    /// reactivate the object after it was deactivated and EventSystem.current no longer returns it.
    /// </summary>
    public static EventSystem Current
    {
        get
        {
            if (EventSystem.current!=null)
            {
                current = EventSystem.current;
            }
            return current;
        }
    }
     public static void SetInteractive(bool bl)
    {
        isInteractive = bl;
        if (Current!=null)
        Current.gameObject.SetActive(isInteractive);

    }

     public static void DisableInteractiveInTime(float time)
     {
         SetInteractive(false);
         Core.delay.SetTimeOut(EnableInteractive,time);
         
     }

     private static void EnableInteractive()
     {
         SetInteractive(true);
     }
}
}
