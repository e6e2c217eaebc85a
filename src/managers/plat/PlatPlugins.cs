/*
 * String keys for plugins and sign-in types; two of the values end with a space, and any
 * comparison must include it.
 */
namespace managers.plat
{
	public class PlatPlugins
	{
		public const string QQAndWX_PLUGIN = "qq&wx_plugin ";
		public const string GOOGLE_PLUGIN = "google_plugin";
		public const string GOOGLE_SIGN = "google_sign";
		public const string WX_SIGN = "wx_sign";
		public const string QQ_SIGN = "qq_sign ";
		
	}
}
