/*
 * Static hub for shared runtime objects. Init must run first. It finds the core, uiCanvas and
 * aniCanvas objects, keeps them across scene loads and attaches a MonoEventObject. That object's
 * update and quit events drive the Escape handling, and it is handed to the connection, XLater and
 * Delay. Init also wires network fetches to the waiting indicator. InitLogicUI then attaches the
 * dialog, chat and main UI components to the children that Init deactivated.
 */
using System;
using UnityEngine;
using framework;
using framework.mvc;
using framework.utils;
using framework.gui;
using framework.gui.events;
using framework.gui.canvas;
using component;
using service;
using framwork.cc;
using framework.coreui;
using chat;
using mainui;
using uihandler;

namespace framework
{
	public class Core
	{
        public static MonoEventObject mono;

		public static MyCanvas aniCanvas;
		public static MyCanvas uiCanvas;
		public static Camera uiCamera;
		private static XLater xLater;
		public static Delay delay;
		private static WaitingCore waitingCore;
        public static DialogCore dialog;
        private static ConsoleLoading console;
        public static GameObject gameObject;

        public static void Init ()
		{
            // GameObject.Find sees only active objects, so if core is not found, the .gameObject
            // access throws.
            GameObject _core = GameObject.Find("core").gameObject;
            gameObject = _core;
            GameObject.DontDestroyOnLoad(_core);

            GameObject _uiCanvas = GameObject.Find("uiCanvas").gameObject;
            uiCanvas = new MyCanvas(_uiCanvas);
            GameObject.DontDestroyOnLoad(_uiCanvas);

            console = _core.transform.Find("Console").GetComponent<ConsoleLoading>();

            GameObject _aniCanvas = GameObject.Find("aniCanvas").gameObject;
            aniCanvas = new MyCanvas(_aniCanvas);
            GameObject.DontDestroyOnLoad(_aniCanvas);

            // core
            GameObject _frame = _core.transform.Find("frame").gameObject;

            mono = _frame.AddComponent<MonoEventObject>();

            // The connection calls FetchBegin when a request starts and FetchDone when it ends,
            // which shows and hides the waiting indicator.
            Model.conn = new Connection(mono, FetchBegin, FetchDone);

            xLater = new XLater(mono);
            mono.AddListener(MonoEvent.UPDATE, Update);
            delay = new Delay(mono);
            uiCamera = _core.transform.Find("uiCamera").GetComponent<Camera>();

            waitingCore = _aniCanvas.transform.Find("waiting").gameObject.AddComponent<WaitingCore>();
            waitingCore.gameObject.SetActive(true);
            mono.AddListener(MonoEvent.APPLICATION_QUIT, Quit);
            uihandler.Tips.Init();

            // These start inactive. InitLogicUI later adds their components and reactivates only
            // chat, and components on inactive objects do not run Awake until activated.
            _uiCanvas.transform.Find("dialog").gameObject.SetActive(false);
            _uiCanvas.transform.Find("chat").gameObject.SetActive(false);
            _uiCanvas.transform.Find("mainui").gameObject.SetActive(false);

        }

	    public static void InitLogicUI()
        {
            dialog = uiCanvas.transform.Find("dialog").gameObject.AddComponent<DialogCore>();

            Chat chatc = uiCanvas.transform.Find("chat").gameObject.AddComponent<Chat>();
            chatc.gameObject.SetActive(true);

            MainUI mainUI = uiCanvas.transform.Find("mainui").gameObject.AddComponent<MainUI>();
        }

		public static void FetchBegin ()
		{
            waitingCore.Begin();
        }

		public static void FetchDone ()
		{
            waitingCore.Done();
        }

        private static void Quit ()
        {
        }
        /// <summary>
        /// Counts Escape presses over the whole session and resets only when the console toggles.
        /// </summary>
        static int count;
        private static int consoleKeyCount = 10;
        private static void Update ()
		{
            // Every Escape press shows the quit confirmation. Every tenth press (10, 20, 30…) also
            // toggles the debug console.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                AlertGlobla.Show(C.c("确定退出游戏?"), QuitGame);
                count++;
                if(count == consoleKeyCount)
                {
                    console.Show();
                    count = 0;
                }
            }
        }

        static void QuitGame()
        {
            Application.Quit();
        }

        /// <summary>
        /// Defers func through XLater, so Init must have run first.
        /// </summary>
        public static void CallLater (Action func)
		{
           xLater.CallLater(func);
		}
	}
}
