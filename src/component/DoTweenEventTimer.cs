/*
 * Holds a duration set in the inspector and has no behaviour of its own.
 */
using DG.Tweening;
using UnityEngine;

namespace component
{
	public class DoTweenEventTimer : MonoBehaviour 
	{	
		public float duration;
	}
}
