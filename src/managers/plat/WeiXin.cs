/*
 * Bridges Unity to a native Android helper class for WeChat sign-in and payment. Init makes a
 * persistent GameObject holding this component. Awake loads the Java class into a static field,
 * stores the object's name there and calls its static Start, and OnDestroy disposes it. Outgoing
 * calls use the static Instance object. OnWXSignIn and OnWXPay receive JSON, parse it into
 * SharedInfo and forward the result either to the sign-in callback fixed at Init or to the public
 * onPayHandler.
 */
using System;
using UnityEngine;

namespace managers.plat
{
	public class WeiXin : MonoBehaviour
	{
		private const string className = "com.lorronex.signin2.WXHelpers";
		private static AndroidJavaClass activityClass;

		private Action<SignInVo> onSignIn; 
		/// <summary>
		/// This handler is optional and should be set before Pay, because OnWXPay skips it when it
		/// is null.
		/// </summary>
		public Action<SharedInfo> onPayHandler;

		private static AndroidJavaObject instance
		{
			get
			{
				return activityClass.GetStatic<AndroidJavaObject>("Instance");
			}
		}

		public static WeiXin Init(Action<SignInVo> signInFunc)
		{
			GameObject go = new GameObject("WeiXin");
			GameObject.DontDestroyOnLoad(go);
			WeiXin wxLogin = go.AddComponent<WeiXin>();
			wxLogin.onSignIn = signInFunc;
			return wxLogin;
		}

		void Awake()
		{
			activityClass = new AndroidJavaClass(className);
			setUnityObjectName(gameObject.name);
			activityClass.CallStatic("Start");			
		}

		void setUnityObjectName(string objectName)
		{
			activityClass.SetStatic<string>("UnityObjectName", objectName);
		}

		void OnDestroy()
		{
			if(activityClass != null)
			{
				activityClass.Dispose();                 
			}
		}
		
		public void SignIn()
		{
			instance.Call("SignIn");

			OnWXMessage("SignIn");
		}
		
		public void SignOut()
		{
			instance.Call("SignOut");			
		}

		public void PayTest()
		{
			instance.Call("PayTest");
		}
		
		public void Pay(string msg)
		{
			Debug.Log("微信支付:" + msg);
			instance.Call("Pay", msg);
		}

		public string GetOpenId()
		{
			string ret = instance.Call<string>("GetOpenId");
			return ret;
		}
		
		public string GetAccessToken()
		{
			string ret = instance.Call<string>("GetAccessToken");
			return ret;
		}
		
		public string GetNickname()
		{
			string ret = instance.Call<string>("GetNickname");
			return ret;
		}

		public void OnWXSignIn(string message)
		{
			OnWXMessage(message);
			SharedInfo info = SharedInfo.CreateFromJSON(message);
			SignInVo vo = new SignInVo();
			vo.openid = this.GetOpenId();
			vo.nickname = this.GetNickname();
			vo.accessToken = this.GetAccessToken();
			vo.status = info.status;
			vo.message = info.message;
			// The callback is called for every status, so the receiver must check vo.status.
			onSignIn(vo);
		}

		public void OnWXSignOut(string message)
		{
			OnWXMessage(message);
			SharedInfo info = SharedInfo.CreateFromJSON(message);
			if(info.status == 0)
			{
				// sign out success
			}
		}

		public void OnWXPay(string message)
		{
			OnWXMessage(message);
			SharedInfo info = SharedInfo.CreateFromJSON(message);
			if(onPayHandler != null)
			{
				// Unlike sign-out, every status is passed on here, so the handler also sees
				// failures.
				onPayHandler(info);
			}
		}

		public void OnWXMessage(string message)
		{
			Debug.Log("微信:" + message);
		}
	}
}
