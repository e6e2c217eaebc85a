/*
 * Rotates its GameObject through a fixed table without end. Each entry is a target z angle and a
 * duration in seconds for DOLocalRotate, and each tween's completion starts the next entry.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;


namespace city.ui
{
	public class CityBirdAni:MonoBehaviour
    {
		private int idx = 0;
      	protected List<int[]> time = new List<int[]>(){
			new int[]{ 86, 1 },
			new int[]{ 48, 2 },
			new int[]{ 80, 2 },
			new int[]{ 136, 3 },
			new int[]{ 200, 1 },
			new int[]{ 260, 3 },
			new int[]{ 322, 2 },
			new int[]{ 389, 1 },
			new int[]{ 455, 2 },
			new int[]{ 528, 1 },
			new int[]{ 583, 1 },
			new int[]{ 655, 2 },
			new int[]{ 734, 1 },
			new int[]{ 800, 3 },
			new int[]{ 783, 3 },
		};
      	
		public CityBirdAni():base()
        {

        }

		public void Start(){
			Trun ();
		}
		private void Trun(){
			// With 15 entries, idx reaches 15 after the last tween and wraps to 0, so the sequence
			// loops. The first tween turns to z 86 over 1 second.
			if (idx == time.Count) {
				idx = 0;
			}
			Ani ();
			idx++;
		}
		private void Ani(){
			var tmp = time [idx];
			var tween=gameObject.transform.DOLocalRotate (new Vector3 (gameObject.transform.localRotation.x, gameObject.transform.localRotation.y, tmp [0]), tmp [1]);
			tween.OnComplete (ItemAniDone);
		}
		private void ItemAniDone(){
			Trun ();
		}
	}
}
