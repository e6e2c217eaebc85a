/*
 * Account login panel inside the sign-in screen. It labels its controls, wires the close,
 * register, login and social buttons, and hands AlertStatus to the model so login errors appear
 * here. Login checks that account and password are filled before calling pm.LoginSelf. Register
 * hides this panel and shows the registration panel.
 */
using System;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using framwork.cc;
using service.http.msg;
using framework.service;
using managers;
using framework.utils;
using service.http;
using sea;
using framework.log;
using System.Linq;

namespace scene.main.signin
{
    public class SigninLoginUI:UIItem
    {
        Text tipsTxt;
        InputField aTxt;
        InputField pTxt;
        SigninModel pm;
        SigninRegUI regUI;

        public SigninLoginUI(Transform transformV,SigninModel pm,SigninRegUI regUI) : base(transformV)
        {
            this.pm = pm;
            this.regUI = regUI;
            // The model keeps only one alertFunc, so the most recently built login panel receives
            // all model alerts.
            pm.alertFunc = AlertStatus;
            GetChild<Button>("bg/closeBtn").onClick.AddListener(Close);
            GetChild<Text>("t0").text = "用户登录".c();
            new XButton(Find("btn0"),"注册账户".c(),ClickReg, Find("btn0Txt"));
            new XButton(Find("btn1"),"立即登录".c(),ClickLogin, Find("btn1Txt"));

            tipsTxt = GetChild<Text>("tipsTxt");
            aTxt = GetChild<InputField>("aTxt");
            pTxt = GetChild<InputField>("pTxt");
            aTxt.placeholder.GetComponent<Text>().text = "帐号".c();
            pTxt.placeholder.GetComponent<Text>().text = "密码".c();
            GetChild<Button>("wxBtn").onClick.AddListener(ClickWx);
            GetChild<Button>("qqBtn").onClick.AddListener(ClickQQ);

            // The social login buttons stay visible only when Config.plugins contains this entry.
            if(!Config.plugins.Contains("qq&wx_plugin "))
            {
                GetChild<Button>("wxBtn").gameObject.SetActive(false);
                GetChild<Button>("qqBtn").gameObject.SetActive(false);
            }
            tipsTxt.gameObject.SetActive(false);
        }

        void AlertStatus(int status,string str)
        {
            // A null message falls back to the error table keyed by the status as text, e.g.
            // status 3 looks up "3". Status 2 opens a confirm dialog that opens URLData.Client and
            // quits, and every other status is shown inline.
            string message = str ?? Errors.LOGINSELF_ERRORS[status.ToString()];
            if(status == 2)
            {

                uihandler.AlertConfirm.Show(message, ClickOpen, null,null);
            }else {
                ShowAlert(message);
            }
        }

        void ClickOpen()
        {
            Application.OpenURL(URLData.Client);
            Application.Quit();
        }

        public void Close()
        {
            SetActive(false);
        }

        public void Show()
        {
            SetActive(true);
        }

        void ClickLogin()
        {
            var account = aTxt.text;
            var psw = pTxt.text;
            // The account is checked before the password, so only the first empty field is
            // reported.
            if(string.IsNullOrEmpty(account))
            {
                ShowAlert("请输入帐号".c());
            }
            else if(string.IsNullOrEmpty(psw))
            {
                ShowAlert("请输入密码".c());
            }
            else
            {
                pm.LoginSelf(account,psw,true);
                // Any earlier validation tip is hidden once the request has been made.
                tipsTxt.gameObject.SetActive(false);
            }
        }
        
        void ClickReg()
        {
            Close();
            regUI.Show();
        }

        void ClickWx()
        {
            pm.LoginPlat("wx_sign");
        }

        void ClickQQ()
        {
            pm.LoginPlat("qq_sign " );
        }

        public  void ShowAlert(string s)
        {
            tipsTxt.text=s;
            tipsTxt.gameObject.SetActive(true);
        }
    }
}
