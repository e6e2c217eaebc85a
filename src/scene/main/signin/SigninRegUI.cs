/*
 * Registration form: it checks the account and both password fields locally, then hands them to
 * SigninModel.RegAccount. It installs itself as the model's alertRegFunc, so server-side failures
 * appear in the same tips text.
 */
using framwork.cc;
using UnityEngine;
using UnityEngine.UI;
using uihandler;

namespace scene.main.signin
{
	public class SigninRegUI : UIItem
	{
		private Text tipsTxt;
		private InputField aTxt;
		private InputField pTxt, p1Txt;
		private SigninModel pm;

		public SigninRegUI(Transform transformV, SigninModel pm) : base(transformV)
		{
			this.pm = pm;
			pm.alertRegFunc = AlertStatus;

			GetChild<Button>("bg/closeBtn").onClick.AddListener(Close);

			new XButton(Find("btn0"), C.c("注册账户"), ClickReg, Find("btn0Txt"));

			tipsTxt = GetChild<Text>("tipsTxt");
			aTxt = GetChild<InputField>("aTxt");
			pTxt = GetChild<InputField>("pTxt");
			p1Txt = GetChild<InputField>("p1Txt");

			tipsTxt.gameObject.SetActive(false);
		}

		private void AlertStatus(int status, string str)
		{
			// When str is null, the status's decimal text is the key into LOGINSELF_ERRORS; status
			// 3 looks up "3".
			string s = str != null ? str : framework.service.Errors.LOGINSELF_ERRORS[status.ToString()];
			ShowAlert(s);
		}

		public void ShowAlert(string s)
		{
			tipsTxt.text = s;
			tipsTxt.gameObject.SetActive(true);
		}

		private void ClickReg()
		{
			string account = aTxt.text;
			string pswd = pTxt.text;
			string pswd1 = p1Txt.text;

			// The checks run in order and only the first failure is shown. Every field needs at
			// least 5 characters, so "abcd" fails, and the two passwords are compared only last.
			if (string.IsNullOrEmpty(account) || account.Length < 5)
			{
				ShowAlert(C.c("用户名至少要5个字母"));
			}
			else if (string.IsNullOrEmpty(pswd) || pswd.Length < 5)
			{
				ShowAlert(C.c("密码至少要5位数"));
			}
			else if (string.IsNullOrEmpty(pswd1) || pswd1.Length < 5)
			{
				ShowAlert(C.c("密码至少要5位数"));
			}
			else if (pswd != pswd1)
			{
				ShowAlert(C.c("确认密码不一致"));
			}
			else
			{
				pm.RegAccount(account, pswd);
				// The tip is hidden once the request is sent; a later failure shows it again
				// through AlertStatus.
				tipsTxt.gameObject.SetActive(false);
			}
		}

		public void Close()
		{
			SetActive(false);
		}

		public void Show()
		{
			SetActive(true);
		}
	}
}
