/*
 * Lazily created single scene-transition overlay. The first Play instantiates the prefab under
 * Core's GameObject, hides it and places it one unit beyond the UI camera on z. Each Play then
 * shows it and schedules timed steps through a Delay attached to it. Dispose destroys the overlay
 * and clears the instance, so the next Play builds a new one.
 */
using System;
using framework;
using framework.utils;
using managers;
using UnityEngine;
namespace scene
{
	public class SceneChangeAni
	{
		private static SceneChangeAni instance;
		private GameObject gameObject;
		public string data;
		private Action stepAct;
		private Delay delay;

        public SceneChangeAni()
        {
			var prefab = Proxies.res.Load ("Prefabs/SceneChangeAni") as GameObject;
			gameObject = MonoBehaviour.Instantiate<GameObject> (prefab,Core.gameObject.transform,false);
			gameObject.SetActive (false);
			var pos=gameObject.transform.position;
			pos.z = Core.uiCamera.transform.position.z + 1;
			gameObject.transform.position = pos;
			var frame = gameObject.AddComponent<framework.gui.MonoFrameObject> ();
			delay = new Delay (frame);
        }
		public static void Play(Action stepAct=null){
			if (null == instance) {
				instance = new SceneChangeAni ();
			}
			instance.PlayAni (stepAct);
		}
		public static void Dispose(){

			MonoBehaviour.Destroy (instance.gameObject);
			instance=null;
		}
		public void PlayAni(Action stepAct=null){
			this.stepAct = stepAct;
			gameObject.SetActive (true);
			if (null != stepAct) {
				// Timeline from the call: touch is disabled at 0.1 s, the step callback runs at
				// 0.7 s, touch is re-enabled at 1.2 s and the overlay is hidden at 2 s.
				delay.SetTimeOut (Step,0.7f);
			}
			delay.SetTimeOut (Done, 2);
			delay.SetTimeOut (DisInteractive, 0.1f);
			delay.SetTimeOut (EnInteractive, 1.2f);
		}

		private void EnInteractive (){
			TouchUtils.SetInteractive (true);
		}
		private void DisInteractive(){
			TouchUtils.SetInteractive (false);
		}
		private void Step(){
			if (null != stepAct) {
				// stepAct is cleared after running so the callback fires at most once per PlayAni.
				stepAct.Invoke ();
				stepAct = null;
			}
		}
		private void Done(){
			gameObject.SetActive (false);
		}
    }
}
