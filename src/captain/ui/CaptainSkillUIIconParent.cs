/*
 * Forwards a click on its transform to the action given to the constructor.
 */
using System;
using UnityEngine;
namespace captain.ui
{
	public class CaptainSkillUIIconParent:uihandler.UIItem
	{
		private Action clikHandler;
		public CaptainSkillUIIconParent(Transform iconParent, Action onIconParentClick) :base(iconParent)
		{
			clikHandler = onIconParentClick;
			UseClick();
		}

		protected override void OnClickHandler()
		{
			clikHandler();
		}
	}
}
