/*
 * Test scene script. Awake binds btn1 to replaying three particle systems and btn2 to moving the
 * Cube to y 2. It also builds a Delay driven by a MonoFrameObject added to this GameObject. Wappar
 * holds one ParticleSystem so that its Restart can be passed to the Delay as a callback.
 */
using framework.utils;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Script.module.scene
{
    public class D2:MonoBehaviour
    {
		private Image image;
		private Text txt;
		private Transform canvas;
		Delay delay;
		public D2():base()
        {

        }
		void Awake(){
			canvas = GameObject.Find ("Canvas").transform;
			canvas.Find ("btn1").gameObject.GetComponent <Button>().onClick.AddListener(ClickHandler);
			canvas.Find ("btn2").gameObject.GetComponent <Button> ().onClick.AddListener (ClickHandler2);
			var frame = gameObject.AddComponent<framework.gui.MonoFrameObject> ();
			delay= new Delay (frame);
		}
		private void ClickHandler(){
			for (var i = 0; i < 3; i++) {
				var ps = GameObject.Find("开火"+i).GetComponent<ParticleSystem> ();
				var pr = new Wappar (ps);
				// The offsets are 0, 0.1 and 0.2 for i = 0, 1 and 2, so the three effects are
				// staggered.
				delay.SetTimeOut (pr.Restart, i * 0.1f);
			}
		}
		private void ClickHandler2(){
			var cube = GameObject.Find ("Cube").transform;
			var pos = cube.transform.position;
			pos.y = 2;
			cube.transform.position = pos;
		}
	}
	class Wappar{
		private ParticleSystem particle;
		public Wappar(ParticleSystem particle){
			this.particle = particle;
		}
		public void Restart(){
			UnityEngine.Debug.Log ("restart"+Time.time);
			// Simulate with restart set rewinds the system and its children to time 0, so Play
			// starts the effect over even while it is still running.
			particle.Simulate (0,true,true);
			particle.Play ();
		}
	}
}
