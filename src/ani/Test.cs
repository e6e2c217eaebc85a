/*
 * Timing test. Awake fills a list with 100000 UpdateItem objects and remembers the one at index
 * 50000. Each button click runs List.Contains on that item 3000 times and logs the XTimer
 * difference.
 */
using System;
using System.Collections.Generic;
using framework.utils;
using messages.down;
using UnityEngine;
using UnityEngine.UI;


namespace ani
{
	public class Test:MonoBehaviour
    {
		private List<UpdateItem> items;
		private UpdateItem currItem;
        public Test():base()
        {

        }
		private void Awake(){
			GameObject.Find ("Canvas/btn").GetComponent <Button>().onClick.AddListener(ClickHandler);
			int max = 100000;
			items =new List<UpdateItem>(max);
			for(var i=0; i < max;i++){
				UpdateItem item = new UpdateItem();
				items.Add (item);
				if (i == max/2) {
					currItem = item;
				}
			}
		}
		private void ClickHandler(){
			var start = XTimer.GetTimer ();
			var loop = 3000;
			for(var i=0;i < loop;i++){
				// Contains searches linearly from index 0, so the item's middle position sets the
				// cost of each call.
				items.Contains (currItem);
			}
			UnityEngine.Debug.Log (XTimer.GetTimer()-start);
		}
	}
}
