/*
 * A plain event dispatcher that gets a Unity lifecycle by attaching a MonoEventObject to a given
 * GameObject. That component's destroy, quit and resize events are routed back to this object.
 */
using System.Collections;
using com.jallevia.events;
using UnityEngine;

namespace framework.gui
{
    public class MonoObject : EventDispatcher
    {
        public MonoEventObject eventObj;

        public MonoObject()
        {

        }

        public void UpdateGameObject(GameObject gameObject)
        {
            this.eventObj = gameObject.AddComponent<MonoEventObject>();
            this.eventObj.dispatcher = this;
        }
        /// <summary>
        /// 协程
        /// </summary>
        public void StartCoroutine(IEnumerator beginLoad)
        {
            // Works only after UpdateGameObject, because eventObj is null until then. The
            // coroutine runs on, and stops with, the attached component.
            eventObj.StartCoroutine(beginLoad);
        }
    }
}
