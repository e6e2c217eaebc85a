/*
 * The fight opening: ShowAni waits one second on the shared Delay and then calls the done
 * callback.
 */
using System;
using fight.model;
using framework.utils;
using managers;
using map.model;
using scene;
using UnityEngine;

namespace fight.view
{
    public class FightBegin
    {
        GameObject beginCamera;
        Delay delay;
        Action doneFunc;
        GameObject ui;
        GameObject fightCamera;

        public FightBegin(Transform transform, FightUI fightUI, Action doneFunc, Delay delay)
        {
            this.doneFunc = doneFunc;
            this.delay = delay;
        }

        public void ShowAni()
        {
            delay.SetTimeOut(doneFunc, 1);
        }

        void BeginStep1()
        {
            SceneChangeAni.Play(BeginStep2);
            delay.SetTimeOut(BeginStep3, 1.5f);
        }

        void BeginStep2()
        {
            beginCamera.gameObject.SetActive(false);
            ui.SetActive(true);
            fightCamera.SetActive(true);
            Debug.Log("fightCamera show");
        }

        void BeginStep3()
        {
            doneFunc();
        }
    }
}
