/*
 * Loads the ship and background asset bundles once and parses the ship layout JSON into a lookup
 * keyed by ship id. Other map code asks it for ship prefabs, background tile textures, the raw
 * path grid bytes and per-ship face data. The serializable classes below mirror the JSON shape
 * that JsonUtility fills, and the two constant classes hold integer codes.
 */
using System;
using System.Collections.Generic;
using managers;
using UnityEngine;

namespace map.model
{
    public class MapAb
    {
        AssetBundle shipAb;
        AssetBundle bgAb;
        readonly Dictionary<int, ShipFaceData> shipFaceData;

        public MapAb() {
            this.shipAb = Proxies.res.GetAb("ships");
            this.bgAb = Proxies.res.GetAb("europe");

            UnityEngine.Object o = shipAb.LoadAsset("shipdata");
            // JsonUtility cannot read a top-level array, so the JSON is wrapped in an object with
            // a data field.
            ShipFaceDataWapper wjson = JsonUtility.FromJson<ShipFaceDataWapper>(o.ToString());
            shipFaceData = new Dictionary<int, ShipFaceData>(wjson.data.Length);
            foreach(var shipData in wjson.data) {
                // If two entries share a shipid, the later one overwrites the earlier.
                shipFaceData[shipData.shipid] = shipData;
            }
        }

        public byte[] LoadMapPath() {
            return bgAb.LoadAsset<TextAsset>("path").bytes;
        }

        public GameObject LoadShip(int shipid) {
            // Prefab names are "ship" followed by the id, e.g. "ship12".
            return shipAb.LoadAsset<GameObject>("ship"+shipid);
        }

        public Texture2D LoadMapBg(string res)
        {
            // MapItem passes tile names like "03x07" built by ItemData.
            return bgAb.LoadAsset<Texture2D>(res);
        }

        public ShipFaceData GetFaceData(int shipid) {
            // Throws KeyNotFoundException for an id that was not in the JSON.
            return shipFaceData[shipid];
        }

        public void Destroy() {
            bgAb = null;
        }

    } //end class

    [System.Serializable]
    public class ShipFaceDataWapper {
        public ShipFaceData[] data;
    }

    [System.Serializable]
    public class ShipFaceData {
        public int shipid;
        public float width;
        public float height;

        public FightData fight;

        public WaveData[] wave;
        public Vector3 uiPos;
        public Vector3 ui1Pos;
    }


    [System.Serializable]
    public class WaveData {
        public Vector3 pos;
        public Vector3 scale;
        public Quaternion rotation;
    }

    [System.Serializable]
    public class FightData {
        /// <summary>
        /// Each float4 packs a position (x, y) with a scale or size (w, h), as the field names pair
        /// them.
        /// </summary>
        public float4[] firePos_Scale;
        public float4 eftPos_Scale;
        public float4 sufferPos_Size;
    }

    [System.Serializable]
    public class float4
    {
        public float x;
        public float y;
        public float w;
        public float h;
    }

    public class SosType {
        public const int CANNOT = 0;
        public const int CAN = 1;
        public const int SOSING = 2;
        public const int HELPING = 3;
    }

    public class AOIType {
        public const int TYPE_FIGHT = 3;
        public const int TYPE_WATCH = 11;
    }
}
