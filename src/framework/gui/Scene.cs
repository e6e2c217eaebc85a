/*
 * The root component for a scene. On Awake it logs the scene name, runs the InitScene hook, and
 * then tells the scene proxy that the scene changed, so subclass setup finishes before that
 * notification.
 */
using UnityEngine;

namespace framework.gui
{
    public class Scene : MonoWapper
    {

        public Scene()
        {

        }

        void Awake()
        {
			Debug.Log ("------------------Scene:"+this.gameObject.scene.name+"------------------");
            InitScene();
            managers.Proxies.scene.SceneChanged();
        }

        protected virtual void InitScene()
        {
        }
    }
}
