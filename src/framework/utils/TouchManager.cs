using System;
using UnityEngine;

namespace framework.utils
{
	/// <summary>
	/// Raises onTwoTouchMoved each frame in which the distance between two touches changes; the
	/// args carry the touches' midpoint and the change (positive when they spread apart) as a
	/// fraction of the design width.
	/// </summary>
	public class TouchManager : MonoBehaviour
	{
		public event Action<TouchEventArgs> onTwoTouchMoved;
		
		// Design-resolution distance between the two touches last frame; below 0 when there were not two.
		private float lastDis = -1f;
		
		void Update()
		{
			if(Input.touchCount != 2)
			{
				this.lastDis = -1f;
				return;
			}
			Vector2 p0 = Input.GetTouch(0).position;
			Vector2 p1 = Input.GetTouch(1).position;
			float dis = Vector2.Distance(UnityHelper.GetGenScreenPos(p0), UnityHelper.GetGenScreenPos(p1));
			if(this.lastDis >= 0f && dis != this.lastDis && this.onTwoTouchMoved != null)
			{
				this.onTwoTouchMoved.Invoke(new TouchEventArgs((p0 + p1) * 0.5f, (dis - this.lastDis) / UnityHelper.GEN_WIDTH));
			}
			this.lastDis = dis;
		}
	}
}
