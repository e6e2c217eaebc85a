/*
 * Shows a marker object from the "Prefabs/other/maodian" prefab at a grid cell. It starts hidden.
 * Show subscribes to the camera's CHANGED event so the marker's scale follows camera.GetSacle(),
 * and Close unsubscribes before hiding it. The z depends on y so markers at different heights get
 * different depths.
 */
using System;
using UnityEngine;
using map.model;
using com.jallevia.events;
using framework.utils;
using framework.service;
using messages;
using map.component;
using global::component;
using managers;

namespace map.view.obj
{
	public class MaoDian
    {
		GameObject gameObject;
        MainCamera camera;
        public MaoDian(MainCamera mapCamera) {
            this.camera = mapCamera;

            UnityEngine.Object prefab = Proxies.res.Load("Prefabs/other/maodian");
            gameObject = UnityEngine.Object.Instantiate(prefab) as GameObject;
            Close();
        }
        public void Show(int sx,int sy)
        { 
            camera.AddListener(com.jallevia.events.Event.CHANGED, this.CameraChanged);

            // Scale is applied once right away, because CHANGED may not fire until the camera next
            // changes.
            CameraChanged();
            gameObject.SetActive(true);

            Vector3 vec3 = new Vector3();
            vec3.x = MapUtils.GetP(sx);
            vec3.y = MapUtils.GetP(sy);
            // Example: y = −3.2 gives z = −1.032.
            vec3.z = -1 + vec3.y/100f;
            this.gameObject.transform.localPosition = vec3;
        }

        private void CameraChanged()
        {
            float sacle = camera.GetSacle();
            // Only x and y are scaled; the prefab's z scale is kept.
            this.gameObject.transform.localScale = new Vector3(sacle,sacle,this.gameObject.transform.localScale.z);
        }

        public void Close() {

            camera.RemoveListener(com.jallevia.events.Event.CHANGED, this.CameraChanged);

            gameObject.SetActive(false);
        }
    }
}
