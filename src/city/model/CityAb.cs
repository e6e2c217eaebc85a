/*
 * Holds the citys asset bundle and loads background prefabs named cityBg plus the id, such as
 * cityBg2 for id 2.
 */
using managers;
using UnityEngine;

namespace city.model
{
	class CityAb
    {
		
		AssetBundle cityAb;
		public CityAb()
		{
			cityAb=Proxies.res.GetAb ("citys");
		}
		public GameObject LoadBg(int campid){
			return cityAb.LoadAsset<GameObject> ("cityBg" + campid);
		}
		public void Destroy(){
			cityAb =null;
		}
    }
}
