/*
 * Start screen where the player picks an account before entering the game. InitStart creates a
 * SigninModel with three callbacks, builds the registration and login panels and calls pm.Init. It
 * shows the protocol panel if the protocol has not been accepted. The model calls ShowReg to
 * refresh the server name and login status, and Done to pass its result to the caller and destroy
 * the screen. With no account, both buttons open login; otherwise Start calls pm.Reg and Status
 * offers logoff.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using framework.gui;
using framework;
using service.http.msg;
using managers;
using framework.service;
using scene;
using framwork.cc;
using managers.plat;
using signin;

namespace scene.main.signin
{
    public class Signin:UIWapper
    {
        
        SigninModel pm;
        Text serverTxt;
        Text statusTxt;
        Transform alertIcon;

        SigninLoginUI loginUI;
        SigninRegUI regUI;
        Action<RegDown> done;

        public static Signin Show(Action<RegDown> done)
        {
            var si = InitUI<Signin>("module/Signin",Core.uiCanvas);
            si.done = done;
            return si;
        }

        protected override void InitStart()
        {
            pm = new SigninModel(ShowReg,Done,ServerAlert);
            
            GetChild<Text>("versionTxt").text = "1.0.10";

            GetChild<Text>("startTxt").text = "开始游戏".c();

            serverTxt = GetChild<Text>("serverTxt");
            statusTxt = GetChild<Text>("statusTxt");
            alertIcon = Find("alertIcon");
            
            
            GetChild<Button>("btnStart").onClick.AddListener(ClickStart);
            GetChild<Button>("btnStatus").onClick.AddListener(ClickStatus);

            regUI = new SigninRegUI(Find("reg"),pm);
            // The registration panel is built first because the login panel needs it to open
            // registration from its register button.
            loginUI = new SigninLoginUI(Find("login"),pm,regUI);

            serverTxt.text = "获取服务器列表..".c();
            pm.Init();
            if(!Proxies.localData.allowProtocol)
            {
                global::signin.Protocol.Show();
            }            
        }


        void ServerAlert(string str)
        {
        }

        void Done()
        {
            done(pm.result);
            Destroy(gameObject);
        }

        /// <summary>
        /// Both panels close on every refresh. A null pm.reg means no account and is shown in red
        /// with the warning icon; otherwise the account name is shown in green.
        /// </summary>
        void ShowReg()
        {
            loginUI.Close();
            regUI.Close();
            serverTxt.text = pm.serverItem.servername;
            if(pm.reg == null)
            {
                alertIcon.gameObject.SetActive(true);
                statusTxt.color = Color.red;
                statusTxt.text = "您尚未登陆".c();
            }
            else
            {
                alertIcon.gameObject.SetActive(false);
                statusTxt.color = Color.green;
                statusTxt.text = pm.reg.account;
            }
        }

        void ClickStatus()
        {
            if(pm.reg==null)
            {
                Login();
            }
            else
            {
                loginUI.Close();
                var txt = ("你已登录帐号 [{0}]".c() + "\r\n" + "要退出登录吗".c()).F(pm.reg.account);

                uihandler.Alert.Show(txt,ClickLogoff,null,"注销".c(),"退出帐号".c(),MonoWapper.LayerDistance.Lv10);
            }
        }

        void ClickLogoff()
        {
            pm.Logoff();
            ShowReg();
        }

        void ClickStart()
        {
            if(pm.reg==null)
            {
                Login();
            }
            else
            {
                pm.Reg();
            }
        }

        // 登录游戏
        public void Login()
        {
            // On Android only a platform named facebook uses the account form, other Android
            // platforms sign in through google_sign, and all other runtimes use the form.
            if(  Application.platform == RuntimePlatform.Android)
            {
                if( Plat.self.name == "facebook"){
                    loginUI.Show();
                }else{
                    pm.LoginPlat("google_sign");
                }
            }
            else
            {
                loginUI.Show();
            }
        }
    }

}
