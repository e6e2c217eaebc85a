/*
 * Loads the Unity scene that matches the player's current zone and announces finished scene
 * changes. It listens for the player proxy's ZONE_CHANGE and maps the zone type to a scene name in
 * GoScene. LoadScene closes level-one panels before switching, and SceneChanged dispatches
 * SCENE_CHANGED when called.
 */
using com.jallevia.events;
using framework.gui;
using framework.mvc;
using messages.down;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace managers
{
    class SceneName
    {
        public const string City = "City";
        public const string Map = "Map";
        public const string Road = "Road";
        public const string Fuben = "Fuben";
    }

    //负责场景加载和场景信息通知
    public class SceneProxy : EventDispatcher
    {
        public const string SCENE_CHANGED = "sceneChanged";
        public const string FACTORY_SHOW = "FACTORY_SHOW";
        public const string FACTORY_CLOSE = "FACTORY_CLOSE";
        public string currScene;

        public SceneProxy()
        {
          
            // Reading Proxies.player creates the player proxy if needed, so zone changes drive
            // scene loads from construction on.
            Proxies.player.AddListener("ZONE_CHANGE", ZoneChanged);
        }

        private void ZoneChanged()
        {
            this.GoScene();
        }

        public void GoScene()
        {
            if (Proxies.player.vo.zone.type == constant.ZoneType.ZONE_TYPE_CITY)
            {
                LoadScene("City");
            }
            else if (Proxies.player.vo.zone.type == constant.ZoneType.ZONE_TYPE_SEA)
            {
                LoadScene("Map");
            }
            else if (Proxies.player.vo.zone.type==constant.ZoneType.ZONE_TYPE_ROAD)
            {
                LoadScene("Road");
            }
            else if (Proxies.player.vo.zone.type == constant.ZoneType.ZONE_TYPE_FUBTN)
            {
                // FUBTN zones also load the Road scene; zone types without a branch, such as YY,
                // load nothing.
                LoadScene("Road");
            }
        }

        /// <summary>
        /// 切换场景的统一入口，会负责清理面板
        /// </summary>
        public void LoadScene(string sceneName)
        {

            // Panels close before the duplicate check, so a repeated City load still closes them,
            // while a repeat of any other scene reloads it.
            Panel.CloseLv(MonoWapper.LayerDistance.Lv1);
            if (currScene == sceneName && sceneName == SceneName.City) return;//协议发送两次，报不在地图上限制后，可能会再发!!第二次进城直接返回
            
            currScene = sceneName;
            SceneManager.LoadScene(currScene);
        }

        public void SceneChanged()
        {
            Dispatch(SceneProxy.SCENE_CHANGED);
        }
    }
}
