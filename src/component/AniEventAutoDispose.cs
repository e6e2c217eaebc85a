/*
 * Destroys a given GameObject when its AniEventBehaviour dispatches END. The constructor requires
 * that component to already be on the object.
 */
using UnityEngine;
using component;
using com.jallevia.events;

namespace component
{
	public class AniEventAutoDispose
	{
        private GameObject gameObject;

		public AniEventAutoDispose (GameObject gameObject)
		{
			this.gameObject = gameObject;

            AniEventBehaviour abhe = gameObject.GetComponent<AniEventBehaviour>();
            abhe.AddListener(AniEventBehaviour.END, End, true);
        }
		private void End ()
		{
		    Object.Destroy(gameObject);
		}
	}
}
