/*
 * Holds the platform sign-in wrappers and sends sign-in, sign-out and account-link requests to
 * them, chosen by a string key. The constructor decides once, from sea.Config.plugins, which
 * wrappers are created. Each wrapper is given OnSignIn, which forwards its result to the callback
 * saved by the latest SignIn call.
 */
using System.Linq;

namespace managers
{
    public class PlatProxy
    {
        public const string SIGN_DONE = "sign_done";
        public managers.plat.WeiXin weixin;
        private managers.plat.QQ qq;
        public managers.plat.Google google;
        /// <summary>
        /// Replaced on every SignIn call, so only the most recent caller receives a result.
        /// </summary>
        private System.Action<managers.plat.SignInVo> signInDone;

		public PlatProxy()
        {
            if (sea.Config.plugins.Contains("google_plugin"))
            {
                google = global::managers.plat.Google.Init(OnSignIn);
            }
            if (sea.Config.plugins.Contains("qq&wx_plugin "))
            {
				weixin = global::managers.plat.WeiXin.Init(OnSignIn);
				qq = global::managers.plat.QQ.Init(OnSignIn);
            }
			
		}

        /// <summary>
        /// The callback is stored even when the key matches no case, and in that case nothing else
        /// happens.
        /// </summary>
        public void SignIn(System.Action<managers.plat.SignInVo> signInDone, string signPlat)
        {
            this.signInDone = signInDone;
            switch (signPlat)
            {
                case "google_sign":
                    google.SignIn();
                    break;
                case "wx_sign":
                    weixin.SignIn();
                    break;
                case "qq_sign ":
                    qq.SignIn();
                    break;
            }
        }

        // #region ui event
        private void OnSignIn(managers.plat.SignInVo info)
        {
            // Relies on SignIn having stored a callback before any wrapper reports back.
            signInDone(info);
        }

        /// <summary>
        /// Uses the same keys as SignIn; an unmatched key does nothing.
        /// </summary>
        public void SignOut(string plat)
        {
            switch (plat)
            {
                case "google_sign":
                    google.SignOut();
                    break;
                case "wx_sign":
                    weixin.SignOut();
                    break;
                case "qq_sign ":
                    qq.SignOut();
                    break;
            }
        }

        /// <summary>
        /// google关联时调用
        /// </summary>
        public void LinkToApp()
        {
            // The Google wrapper is linked when Plat.facebook's name matches; otherwise, a match
            // on Plat.self opens the client URL.
            if (managers.plat.Plat.facebook.name == "facebook")
            {
                google.LinkApp();
            }
            else if (managers.plat.Plat.self.name == "facebook")
            {
                UnityEngine.Application.OpenURL(framework.service.URLData.Client);
            }
        }
        // #endregion
    }
}
