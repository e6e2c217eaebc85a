/*
 * Test driver. Update moves ship1 right at one unit per second and places ship at the x value
 * PosRepair returns each frame. Each button click advances idx and resets ship1's x and the
 * PosRepair number.
 */
using framework.utils;
using messages.down;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Script.module.scene
{
    public class TestRoad : MonoBehaviour
    {
		private Transform ship;
		private Transform ship1;
		private Transform btn;
		private float srcPos;
		float beginTime=0;
		private PosRepair repair;
		/// <summary>
		/// Starts at -2, so the first click gives idx -1, SetNum(-2) and ship1 at x -5. The second
		/// click gives 0, SetNum(0) and x 0.
		/// </summary>
		private int idx=-2;
		
		public TestRoad():base()
        {

        }
		void Awake(){
			ship = GameObject.Find ("ship").transform;
			ship1 = GameObject.Find ("ship1").transform;
			btn = GameObject.Find ("Canvas/Button").transform;
			btn.GetComponent <Button>().onClick.AddListener(OnClick);
			repair = new PosRepair (ship.position.x, 1);
			srcPos = ship.position.x;
		}
		private void OnClick(){
			idx++;
			beginTime = Time.time;
			repair.SetNum(idx*2);
			ship1.position = new Vector2 (idx*5, ship1.position.y);
		}

		// Update is called once per frame
		void Update()
		{
			var a = 1;
			ship1.position = new Vector2 (ship1.position.x + a * Time.deltaTime,ship1.position.y);
			ship.position = new Vector2 (repair.GetRepair(),ship.position.y);
		}
	}
}
