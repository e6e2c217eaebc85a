/*
 * Bridges Unity to a native Android helper class for Google sign-in and payment. Init creates a
 * persistent GameObject and adds this component. Its Awake loads the Java class into a static
 * field, writes the GameObject's name into that class and calls its static Start. Outgoing calls
 * go through the static Instance object, and results come back through the public On... methods,
 * which parse a JSON status and then read further values from the same native object. The sign-in
 * callback is fixed at Init, while the payment callback is replaced on every Pay.
 */
using System; 
using UnityEngine; 

namespace managers.plat
{
	public class Google : MonoBehaviour
	{
		private const string className = "com.lorronex.signin2.GoogleHelpers";
		private static AndroidJavaClass activityClass;

		private Action<SignInVo> onSignIn; 
		private Action<string, string> onPayDone;

		/// <summary>
		/// This is read afresh on every access and needs Awake to have run first, because
		/// activityClass stays null until then.
		/// </summary>
		private static AndroidJavaObject instance
		{
			get
			{
				return activityClass.GetStatic<AndroidJavaObject>("Instance");
			}
		}

		public static Google Init(Action<SignInVo> signInFunc)
		{
			GameObject go = new GameObject("Google");
			GameObject.DontDestroyOnLoad(go);
			Google wxLogin = go.AddComponent<Google>();
			// Awake has already run inside AddComponent, so the native side is started before
			// onSignIn is assigned.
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

		public void SignIn()
		{
			instance.Call("SignIn");
		}
		
		public void SignOut()
		{
			instance.Call("SignOut");			
		}

		public void Pay(string msg, Action<string, string> onPayDone)
		{
			this.onPayDone = onPayDone;
			Debug.Log(msg);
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

		public string GetPurchaseData()
		{
			string ret = instance.Call<string>("GetPurchaseData");
			return ret;		
		}

		public string GetSignature()
		{
			string ret = instance.Call<string>("GetSignature");
			return ret;
		}

		public void OnGoogleSignIn(string message)
		{
			OnGoogleMessage(message);
			SharedInfo info = SharedInfo.CreateFromJSON(message);
			SignInVo vo = new SignInVo();
			vo.openid = this.GetOpenId();
			vo.nickname = this.GetNickname();
			vo.accessToken = this.GetAccessToken();
			// The callback fires for every status, so the receiver must check vo.status itself.
			vo.status = info.status;
			vo.message = info.message;
			onSignIn(vo);
		}

		public void OnGoogleSignOut(string message)
		{
			OnGoogleMessage(message);
			SharedInfo info = SharedInfo.CreateFromJSON(message);
			if (info.status == 0)
			{
				// sign out success
			}
		}

		public void OnGoogleMessage(string message)
		{
			Debug.Log("Google:" + message);
		}

		public void OnGooglePay(string message)
		{
			OnGoogleMessage(message);
			SharedInfo info = SharedInfo.CreateFromJSON(message);
			// Only status 0 reaches onPayDone; any other status is only logged.
			if (info.status == 0)
			{
				Debug.Log("Google Pay Success");
				string purchaseData = this.GetPurchaseData();
				string signature = this.GetSignature();
				OnGoogleMessage("purchaseData: " + purchaseData);
				OnGoogleMessage("signature: " + signature);
				this.onPayDone(purchaseData, signature);
			}
		}
		
		public void LinkApp()
		{
			Proxies.plugin.showGooglePlay();
		}
	}

}
