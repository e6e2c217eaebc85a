/*
 * Shows the ship-building animation for a ship id. It loads the prefab onto the animation canvas,
 * draws the ship face and name, and turns off touch input until the "ship" child raises END. At
 * that point input is turned back on and the prefab destroyed. Show is a static shortcut that
 * constructs one.
 */
using component;
using DG.Tweening;
using factory.ui;
using framework;
using framework.utils;
using managers;
using managers.data;
using UnityEngine;


namespace ani
{
    public class ShipAni
    {
        GameObject ani;
        public ShipAni(int shipsn)
        {


            // The ship config is used only for the name label.
            protobufdata.Param.Ship shipData = ShipData.GetShipById(shipsn);
            ani = GameObject.Instantiate(Proxies.res.Load("Prefabs/ani/makeship/makeshipani") as GameObject);
            GameObject ca = Core.aniCanvas.gameObject;

            RectTransform rect = ani.GetComponent<RectTransform>();
            rect.SetParent(ca.transform);
            rect.localScale = new Vector3(1, 1, 1);
            rect.localPosition = new Vector3(0, 0, 0);


            ani.transform.Find("ship").GetComponent<AniEventBehaviour>().AddListener("END", AniEnd, false);
            new ShipFace(ani.transform.Find("ship").GetComponent<UnityEngine.UI.Image>()).Show(shipsn);
            ani.transform.Find("shipname/name").GetComponent<UnityEngine.UI.Text>().text = shipData.name;
            // Touch stays off until AniEnd runs, which happens only when the ship child raises
            // END.
            TouchUtils.SetInteractive(false);
        }
        static public void Show(int shipsn)
        {
            new ShipAni(shipsn);
        }
        void AniEnd()
        {
            TouchUtils.SetInteractive(true);
            UnityEngine.GameObject.Destroy(ani);
        }

    }
}
