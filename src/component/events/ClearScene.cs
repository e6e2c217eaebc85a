/*
 * Switches scenes through an intermediate scene. LoadScene stores the target name and opens
 * SceneClear. The ClearScene component there clears panels, unloads unused assets and asset
 * bundles, forces garbage collection and then loads the target asynchronously. nextSceneName is
 * static so it survives the first scene change.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using framework.gui;
using managers;
using System;

namespace component.events
{    
    public class ClearScene : MonoBehaviour
    {
        AsyncOperation async = null;
        static string nextSceneName;
        void Awake()
        {
            Panel.Clear();
            Resources.UnloadUnusedAssets();

            Proxies.res.UnloadAllAb();

            // Blocks until pending finalizers have run after the collection.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        // Use this for initialization
        void Start()
        {
            // Start runs after Awake, so cleanup finishes before loading begins. The coroutine
            // name must match AsyncLoadScene.
            StartCoroutine("AsyncLoadScene", nextSceneName);
        }

        public static void LoadScene(string _nextSceneName)
        {
            nextSceneName = _nextSceneName;
            SceneManager.LoadScene("SceneClear");
        }

        /// <summary>  
        /// 异步加载  
        /// </summary>  
        IEnumerator AsyncLoadScene(string sceneName)
        {
            async = SceneManager.LoadSceneAsync(sceneName);
            yield return async;
        }
        #region 销毁
        void OnDestroy()
        {
            async = null;

        }
        #endregion
    }
}
