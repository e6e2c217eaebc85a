/*
 * Exposes pointer-down and click as Action fields that code can assign. When a field is null, the
 * matching event is ignored. Unity's event system raises the click only when press and release
 * happen on the same object.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
namespace framework.gui
{
    public class UIInteractiveObject : MonoBehaviour, IPointerDownHandler,IPointerClickHandler
    { 
        public System.Action onClick;
        public System.Action onPointerDown;
        public void OnPointerDown(PointerEventData eventData)
        {
            if (onPointerDown != null) onPointerDown();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if(onClick!=null)onClick();
        }
    }
}
