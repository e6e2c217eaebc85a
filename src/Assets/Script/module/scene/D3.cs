/*
 * Test scene script that wires a ToggleX and four Canvas buttons in Start. btn1 and btn2 call
 * toggle.Select with true or false, while btn3 and btn4 set toggle.isOn directly. The toggle's
 * action only logs the new value. btn1 also fetches three asset bundles through Proxies.res and
 * keeps them in AbDict.
 */
using component;
using managers;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Assets.Script.module.scene
{
    public class D3:MonoBehaviour
    {
		private GameObject bg1;
		private GameObject bg2;
		private ToggleX toggle;
		private Dictionary<string, AssetBundle> AbDict=new Dictionary<string, AssetBundle> ();
        public D3():base()
        {

        }
		void Start(){
			toggle = GameObject.Find ("Canvas/toggle").GetComponent <ToggleX>();
			toggle.SetAction (Changed);
			GameObject.Find ("Canvas/btn1").GetComponent <Button>().onClick.AddListener(ClickHandler1);
			GameObject.Find ("Canvas/btn2").GetComponent <Button>().onClick.AddListener(ClickHandler2);
			GameObject.Find ("Canvas/btn3").GetComponent <Button>().onClick.AddListener(ClickHandler3);
			GameObject.Find ("Canvas/btn4").GetComponent <Button>().onClick.AddListener(ClickHandler4);

		}
		void Changed(bool bl){
			Debug.Log (bl);
		}
		private void ClickHandler1(){
			toggle.Select(true);
			// Assigning by key means repeated clicks replace the stored entries rather than
			// throwing on duplicate keys.
			AbDict ["citys"] = Proxies.res.GetAb("citys");
			AbDict ["europe"] = Proxies.res.GetAb("europe");
			AbDict ["ships"] = Proxies.res.GetAb("ships");
		}
		private void ClickHandler2(){
			toggle.Select (false);
		}
		private void ClickHandler3(){
			toggle.isOn = true;
		}
		private void ClickHandler4(){
			toggle.isOn = false;
		}
	}
}
