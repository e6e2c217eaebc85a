/*
 * Loads a ship picture from the shippic asset bundle onto one Image, naming the asset by the id as
 * two digits, so id 7 loads 07.
 */
using managers;
using UnityEngine;
using UnityEngine.UI;

namespace factory.ui
{
    public class ShipFace
    {
        public Image image;
        private int currId = -1;

        public ShipFace(Image image)
        {
            this.image = image;
        }

        public void Show(int id)
        {
            if (currId == id)
                return;

            AssetBundle ab = Proxies.res.GetAb("shippic");
            int picId = id;
            // Id 2 shares the picture of id 1.
            if (picId == 2)
                picId = 1;
            image.sprite = ab.LoadAsset<Sprite>(picId.ToString("00"));
        }
    }
}
