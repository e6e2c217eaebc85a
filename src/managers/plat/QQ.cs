/*
 * Bridges Unity to a native Android helper class for QQ sign-in. Init makes a persistent
 * GameObject that carries this component. Awake loads the Java class into a static field, stores
 * the object's name there and calls its static Start, and OnDestroy disposes that class. SignIn
 * and SignOut go out through the static Instance object. OnQQSignIn comes back with a JSON status,
 * after which the open id, nickname and token are read from the native side and passed to the
 * callback given to Init.
 */
using System;
using UnityEngine;

namespace managers.plat
{
	public class QQ : MonoBehaviour
	{
		private const string className = "com.lorronex.signin2.QQHelpers";
		private static AndroidJavaClass activityClass;

		private Action<SignInVo> onSignIn;

		private static AndroidJavaObject instance
		{
			get
			{
				return activityClass.GetStatic<AndroidJavaObject>("Instance");
			}
		}

		public static QQ Init(Action<SignInVo> signInFunc)
		{
			GameObject go = new GameObject("QQ");
			GameObject.DontDestroyOnLoad(go);
			QQ login = go.AddComponent<QQ>();
			login.onSignIn = signInFunc;
			return login;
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

		/// <summary>
		/// The Java class is static, so destroying any one instance disposes the handle that every
		/// instance uses.
		/// </summary>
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
		}
		
		public void SignOut()
		{
			instance.Call("SignOut");			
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

		public void OnQQSignIn(string message)
		{
			OnQQMessage(message);
			SharedInfo info = SharedInfo.CreateFromJSON(message);
			SignInVo vo = new SignInVo();
			vo.openid = this.GetOpenId();
			vo.nickname = this.GetNickname();
			vo.accessToken = this.GetAccessToken();
			vo.status = info.status;
			vo.message = info.message;
			onSignIn(vo);
		}

		public void OnQQSignOut(string message)
		{
			OnQQMessage(message);
			SharedInfo info = SharedInfo.CreateFromJSON(message);
		}

		public void OnQQMessage(string message)
		{
			Debug.Log("QQ:" + message);
		}
	}

}
