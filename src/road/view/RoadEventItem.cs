/*
 * Puts a road event on the map as a clickable sprite. The label is the NPC name from data for NPC
 * events, otherwise the event's own name. The sprite comes from the ship picture bundle, keyed by
 * the event's ship resource id. A BossNameUI is attached above it, and clicks on either open the
 * role info for the event id. Dispose destroys the object.
 */
using component;
using managers;
using map.view.ship;
using messages.down;
using UnityEngine;

namespace road.view
{
    public class RoadEventItem
    {
        GameObject gameObject;
        BossNameUI nameUI;
        public EventInfo info;

        public RoadEventItem(Transform parent, EventInfo info)
        {
            this.info = info;
            string name;
            if (info.foo == managers.constant.FooType.TYPE_NPC)
            {
                name = managers.data.FubenData.GetNpcName(info.fooId).name;
            }
            else
            {
                name = info.name;
            }

            gameObject = new GameObject(name);
            gameObject.transform.SetParent(parent, true);
            //add bitmap
            // 显示头像
            AssetBundle ab = Proxies.res.GetAb("shippic");
            // Resource id 2 is written back into info as 1, so the caller's EventInfo is changed
            // too.
            if (info.shipresid == 2)
            {
                info.shipresid = 1;
            }
            // The "00" format pads to two digits, so id 1 loads asset "01".
            Sprite sprite = ab.LoadAsset<Sprite>(info.shipresid.ToString("00"));
            gameObject.AddComponent<SpriteRenderer>().sprite = sprite;
            // x is in hundredths: 2500 puts the sprite at 25 world units, with fixed y 2 and z
            // -45.
            gameObject.transform.position = new Vector3(info.x / 100f, 2, -45);

            nameUI = new BossNameUI(info, name,OnMouseDown);
            nameUI.transform.SetParent(gameObject.transform) ;
            nameUI.transform.localPosition = new Vector3(0, 2, -1.01f);

            // The collider lets Btn2D receive clicks on the sprite; the label routes to the same
            // handler.
            Btn2D btn = gameObject.AddComponent<Btn2D>();
            gameObject.AddComponent<BoxCollider2D>();

            btn.mouseDown = OnMouseDown;
        }

        void OnMouseDown()
        {
            Proxies.menu.ShowRoleInfo(info.id);
        }

        public void Dispose()
        {
            info = null;
            Object.Destroy(gameObject);
        }
    }
}
