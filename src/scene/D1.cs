/*
 * Scene subclass with an empty InitScene and a SelectTab method that only logs the index.
 */
using framework.gui;
using scene.main.signin;
using UnityEngine;
using UnityEngine.UI;

namespace scene
{
    public class D1:Scene
    {
		public int str;
		public D1():base()
        {

        }
		protected override void InitScene()
        {
			
		}
		private void SelectTab(int idx){
			UnityEngine.Debug.Log (idx);	
		}
    }
}
