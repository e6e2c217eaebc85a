/*
 * Loads assets from Resources and from asset bundles listed in abItems, and caches each opened
 * bundle by name. GetRes takes an id whose prefix names the bundle, opens the bundle through GetAb
 * and GetAbPath, and loads the sprite by the full id. UnloadAllAb releases every cached bundle, so
 * later calls reopen them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Text.RegularExpressions;
using scene.main.loading;

namespace managers
{
    public class ResProxy
    {
        /// <summary>
        /// 载入后的ab的缓存
        /// </summary>
        private Dictionary<string, AssetBundle> AbDict = new Dictionary<string, AssetBundle>();
        /// <summary>
        /// 需要载入的ab包列表
        /// </summary>
        public List<AbItem> abItems;

        public Sprite LoadSprite(string resname)
        {
            Texture2D texture = Resources.Load(resname) as Texture2D;
            // The texture must exist, since its size is read directly; the sprite covers the whole
            // texture with its pivot at the top-left corner.
            Rect rect = new Rect(0, 0, texture.width, texture.height);
            Sprite spriteFromTexture = Sprite.Create(texture, rect, new Vector2(0, 1));
            return spriteFromTexture;
        }
        /// <summary>
        /// 从里边找一个图片出来
        /// </summary>
        public Sprite LoadSprite(string resname, string childname)
        {
            Sprite[] sprites = Resources.LoadAll<Sprite>(resname);
            // Returns the first sprite with that name, or null when none matches.
            return sprites.FirstOrDefault<Sprite>(sprite => sprite.name == childname);
        }
        public Object Load(string resname)
        {
            return Resources.Load(resname);
        }

        public T Load<T>(string resname) where T : Object
        {
            return Resources.Load<T>(resname);
        }
        public Object[] LoadAll(string resname)
        {
            return Resources.LoadAll(resname);
        }
        /// <summary>
        /// 获取单一Ab的引用
        /// </summary>
        public AssetBundle GetAb(string abname)
        {
            if (!AbDict.ContainsKey(abname))
            {
                // The result is cached even when null, so a bundle that fails to open is not tried
                // again until UnloadAllAb.
                AbDict[abname] = AssetBundle.LoadFromFile(GetAbPath(abname));
            }
            return AbDict[abname];
        }

        public string GetAbPath(string abname)
        {
            // abItems must be set before use; a linear scan returns the path of the first matching
            // entry, or null when the name is not listed.
            for (int i = 0; i < abItems.Count; i++)
            {
                AbItem item = abItems[i];
                if (item.name == abname)
                {
                    return AbItem.PATH + "/" + item.res;
                }
            }
            return null;
        }

        public void UnloadAllAb()
        {
            foreach (KeyValuePair<string, AssetBundle> item in AbDict)
            {
                if (item.Value != null)
                    item.Value.Unload(true);
            }
            AbDict.Clear();
        }

        /// <summary>
        /// 从对应的ab中获取一个资源
        /// </summary>
        /// <param name="resid">resid必须是 ab名_资源名 的格式</param>
        public Sprite GetRes(string resid)
        {
            // Only the text before the first underscore picks the bundle, e.g. "ships_12" opens
            // bundle "ships" but loads the asset named "ships_12".
            string abname = Regex.Split(resid, "_")[0];
            AssetBundle ab = GetAb(abname);
            if (ab == null)
            {
                Debug.LogError("" + abname + "库找不到");
                return null;
            }
            // Logs when the bundle is missing and returns null without calling into it.
            Sprite texture = ab.LoadAsset<Sprite>(resid);
            if (texture == null)
            {
                Debug.LogError("" + abname + "库中找不到" + resid);
            }
            return texture;
        }
    }
}

class ABNAME
{
    public const string SHIPS = "ships";
    public const string EUROPE = "europe";
    public const string CITYS = "citys";
    public const string SHIP_PIC = "shippic";
    public const string MUSIC = "music";
}
