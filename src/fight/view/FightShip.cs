/*
 * A component for one ship slot in the fight. Init, called once, creates the slot's life, skill
 * and captain widgets; ShowShip binds a ShipDetail, takes a face from FightPool and lays out the
 * widgets and depths. During an act, FightEffect and FightAtk call ReadySuffer or ReadyFire, then
 * FireAct, ShowDefSkill, FirstSuffer, HitAct, FireDone, EndSuffer, ShowDamage and DieAct. Clear
 * hands the face back to the pool.
 */
using fight.effect;
using fight.model;
using framework.gui;
using framework.utils;
using managers;
using managers.data;
using static protobufdata.Param;
using TMPro;
using UnityEngine;
using map.model;
using messages.down;
using System.Collections.Generic;
using System.Configuration.Assemblies;
using System.Resources;
using UnityEngine.UI;
using utils;
using Vector3 = UnityEngine.Vector3;

namespace fight.view
{
    public class FightShip : MonoFrameObject
    {
		public ShipDetail data;
		/// <summary>
		/// Depths 0.5 on either side of the face, set in ShowShip; hit particles are placed at
		/// insideZ.
		/// </summary>
		public float insideZ;
		public float outsideZ;
		public float z;
		public System.Collections.Generic.List<int> kungfu;

        private FightLifeUI lifeUI;
		private FightSkillUI skillUI;
        private FightCaptainUI captainUI;
		/// <summary>
		/// The type 6 skill from the last ReadySuffer, shown when the attack starts and again as
		/// the first shell arrives.
		/// </summary>
		Kungfu defSkill;
		public FightShipFace face;
		bool isNear;
		Delay delay;

		public FightShip()
		{
		}

		public void Init(bool isNear)
		{
			this.isNear = isNear;
			this.delay = new Delay(this);
			lifeUI = new FightLifeUI();
			lifeUI.gameObject.transform.SetParent(this.transform);
			skillUI = new FightSkillUI();
			skillUI.gameObject.transform.SetParent(this.transform);
            captainUI = new FightCaptainUI();
            captainUI.gameObject.transform.SetParent(this.transform);
        }

		public void ShowShip(ShipDetail ship)
		{
			this.data = ship;
			
			face = FightPool.GetFace(data.data);
			// worldPositionStays false keeps the face's local layout under this ship.
			face.transform.SetParent(this.transform, false);
			face.mouseAct = this.MouseDown;
			face.transform.gameObject.SetActive(true);

			lifeUI.SetLife(face.faceData.width, data.life, this.data.lifemax);
			// The life bar sits 0.32 below uiPos and the skill UI 0.35 above the life bar, so with
			// uiPos.y 2 they land at 1.68 and 2.03.
			lifeUI.transform.localPosition = new Vector3(face.faceData.uiPos.x, face.faceData.uiPos.y - 0.32f, -1.01f);

			Vector3 pos = lifeUI.transform.localPosition;
			pos.y += 0.35f;
            skillUI.gameObject.transform.localPosition = pos;
            captainUI.SetCaptain(data.captainDetail);
            captainUI.gameObject.transform.localPosition = new Vector3(face.faceData.ui1Pos.x, face.faceData.ui1Pos.y, -1.01f);
			this.z = face.transform.position.z;
			float offZ = 0.5f;
			// For a near ship with z 10, insideZ is 10.5 and outsideZ 9.5; a far ship gets the
			// reverse.
			this.insideZ = this.z + (this.isNear ? offZ : -offZ);
			this.outsideZ = this.z + (!this.isNear ? offZ : -offZ);
		}

		public void ShowWave()
		{
            if (face == null) return;
			if (this.face.waveFace != null)
			{
				this.face.waveFace.gameObject.SetActive(true);
			}
		}

		void MouseDown(Bounds bounds)
		{
			FightPool.Tips.ShowData(data, bounds);
		}

		public void ReadyFire(List<int> kungfu)
		{
			this.kungfu = kungfu;
			// Fire_Ready is dispatched in both branches; a non-empty list only adds the skill
			// display.
			if (kungfu.Count > 0)
			{
				this.skillUI.ShowSkill(kungfu);
			    this.FireReadyDone();
            }
			else
			{
				this.FireReadyDone();
			}
            this.captainUI.Show();
		}

		void FireReadyDone()
		{
			this.Dispatch(FighEffectEvent.Fire_Ready);
		}

		public void FireDone()
		{
		    this.captainUI.Close();
            this.skillUI.Close();
		}

		public void ReadySuffer(List<int> kungfu)
		{
			defSkill = null;
			this.kungfu = kungfu;
			bool found = false;
			// Each skill id is looked up: type 10 shows the skill, plays the taunt animation and
			// delays Suffer_Ready by 1 s, while type 6 is kept as defSkill, with the last one
			// winning.
			foreach (int skillId in kungfu)
			{
				Kungfu kungfuData = SkillData.GetSkill(skillId);
				if (kungfuData.type == 10)
				{
                    this.skillUI.ShowSkill(skillId);
                    this.delay.SetTimeOut(this.SufferReadyDone, 1f);

                    this.ShowTauntAni();
                    found = true;
                }
				else if (kungfuData.type == 6)
				{
					defSkill = kungfuData;
				}
			}
			// Without a type 10 skill, Suffer_Ready goes out immediately.
			if (!found)
			{
				SufferReadyDone();
			}
		}

		void SufferReadyDone()
		{
			skillUI.Close();
			Dispatch(FighEffectEvent.Suffer_Ready);
		}

		public void HitAct()
		{
			face.HitAct();
		}

		public void ShowDefSkill()
		{
			if (defSkill != null)
			{
                skillUI.ShowSkill(defSkill.id);
            }
		}

		public void FirstSuffer()
		{
			if(defSkill != null)
			{
				ShowDefAni();
			}
		}

		public void EndSuffer()
		{
            skillUI.Close();
		}


		public void ShowDamage(int damage, int effect)
		{
			GameObject dag = null;
            GameObject gameObject = null;
            // Effect 0 shows only a normal damage number, effect 1 shows a crit number plus the
            // CRIT animation, and any other value shows only the MISS animation with no number;
            // life is refreshed in every case.
            if (effect == 0)
			{
				dag = FightPool.GetObj(FightEftName.NORMAL_DAMAGE, lifeUI.transform).gameObject;
			}
			else if (effect == 1)
			{
				dag = FightPool.GetObj(FightEftName.CRIT_DAMAGE, lifeUI.transform).gameObject;
				// Pooled without a parent, so it goes under Fight.instance.
				gameObject = FightPool.GetObj(FightEftName.CRIT).gameObject;
			}
			else
			{
				gameObject = FightPool.GetObj(FightEftName.MISS).gameObject;
			}
			if (gameObject != null)
			{
				ShowAni(gameObject);
			}
            if (dag != null)
            {
                ShowNumAni(dag, "-" + damage);
            }
            RefreshLife();
		}

		public void ShowRemedy(int num)
		{
			GameObject gameObject = FightPool.GetObj(FightEftName.LIFE, this.lifeUI.transform).gameObject;
			ShowNumAni(gameObject, "+" + num);
			fight.effect.Shield.ShowAni(FightEftName.ZL, this.face.transform, face.fightData.eftPos_Scale, this.z);
			RefreshLife();
		}

		private void ShowNumAni(GameObject obj,string num)
		{
			obj.transform.localPosition = new Vector3(0, 0, 0);
			obj.transform.localScale = new Vector3(1, 1, 1);
			// The prefab must have a child named ani that holds a TextMeshProUGUI.
			var ani = obj.transform.Find("ani");
			ani.GetComponent<TextMeshProUGUI>().text = num;
			obj.SetActive(true);
		}

		private void ShowAni(GameObject obj)
		{
			Vector3 pos = this.lifeUI.transform.position;
			obj.transform.localPosition = pos;
			obj.transform.localScale = new Vector3(1, 1, 1);
			obj.gameObject.SetActive(true);
		}

		private void ShowTauntAni()
		{
			Vector3 pos = face.faceData.uiPos;
			// The taunt effect appears 1.28 above the ship's UI point, at the ship's depth minus
			// 0.1.
			pos.y += 1.28f;
            FightEftAni.ShowAni(FightEftName.CF, base.gameObject.transform, pos, z, Vector3.one);
		}

		private void ShowDefAni()
		{
            Shield.ShowAni(FightEftName.SHIELD, face.transform, face.fightData.eftPos_Scale, z);
		}

		public void FireAct()
		{
			face.FireAct();
		}

		public void RefreshLife()
		{
            lifeUI.SetProgress(this.data.life, this.data.lifemax);
            // Reading Tips creates the tips panel if none exists, and the panel is updated only
            // while it shows this ship's data.
            if (FightPool.Tips.data == this.data)
            {
                FightPool.Tips.UpdateLife();
            }
        }

		public void DieAct()
		{
			face.DieAct();
            DieParticle.Show(this.gameObject.transform, face.fightData.eftPos_Scale, z);
		}

		public void Clear()
		{
			this.data = null;
			if (this.face != null)
			{
                // The face goes back to FightPool for a later ShowShip with the same Ship data.
                FightPool.ReturnFace(face);
                face = null;
			}
			this.delay.ClearTimeOut();
			this.lifeUI.Clear();
			this.skillUI.Clear();
            this.captainUI.Clear();
            
		}
	}
}
