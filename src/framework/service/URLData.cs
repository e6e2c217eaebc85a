/*
 * Builds every HTTP endpoint once, in the static constructor. The host is chosen from the Plat
 * name and the Unity runtime platform. The request URLs are string.Format templates whose numbered
 * placeholders callers fill in order, such as plat, username and serverid for Reg.
 */
#pragma warning disable 168
#pragma warning disable 219
namespace framework.service
{
	public class URLData
	{
		public const string local = "data0";
		
		public const string role = "data1";
		
		public static string ResHost;
		
		public static string ServerListHost;
		
		public static string GetReg;
		
		public static string Reg;
		
		public static string Create;
		
		public static string Client;
		
		public static string RegAccount;
		
		public static string Login;
		
		public static string Report;
		
		public static string DevicePlat;
		
		/// <summary>
		/// DevicePlat must be assigned before GetResHost runs, because the resource path reads it;
		/// moving the switch below that call would leave it null.
		/// </summary>
		static URLData()
		{
			string main_souce_url;
			if("facebook" == managers.plat.Plat.facebook.name)
			{
				main_souce_url = "http://overseas.seagame.example/";
			}
			else
			{
				main_souce_url = "http://tel.seagame.example/";
			}
			switch(UnityEngine.Application.platform)
			{
			case UnityEngine.RuntimePlatform.IPhonePlayer:
				URLData.DevicePlat = "ios";
				break;
			case UnityEngine.RuntimePlatform.Android:
				URLData.DevicePlat = "android";
				break;
			default:
				URLData.DevicePlat = "win";
				break;
			}
			URLData.Report = "http://data.seagame.example/index.php/Back/insert";
			URLData.ResHost = URLData.GetResHost();
			// Every entry built from main_souce_url follows the Plat choice above; Report, Login,
			// Client and RegAccount use fixed hosts regardless of it.
			URLData.ServerListHost = main_souce_url + "list";
			URLData.GetReg = main_souce_url + "get_account?serverid={0}";
			URLData.Reg = main_souce_url + "login?plat={0}&username={1}&serverid={2}";
			URLData.Create = main_souce_url + "create?plat={0}&username={1}&serverid={2}&rolename={3}&campid={4}&sex={5}";
			URLData.Login = "http://www.seagame.example/api/mobile/testerlogin";
			URLData.Client = "http://www.seagame.example/sea";
			URLData.RegAccount = "http://www.seagame.example/api/mobile/register";
		}
		
		public URLData()
		{
		}
		
		/// <summary>
		/// Joins DevicePlat with a short platform tag that differs from it on Android ("android"
		/// against "and"). On Android with a Plat.self name other than "facebook", this gives the
		/// segment "android/facebook_and/".
		/// </summary>
		private static string GetResHost()
		{
			string main = "http://res.seagame.example/seaclient/tel/";
			string pf;
			switch(UnityEngine.Application.platform)
			{
			case UnityEngine.RuntimePlatform.IPhonePlayer:
				pf = "ios";
				break;
			case UnityEngine.RuntimePlatform.Android:
				pf = "and";
				break;
			default:
				pf = "win";
				break;
			}
			string pack_plat;
			if("facebook" == managers.plat.Plat.self.name)
			{
				pack_plat = "guanfang";
			}
			else
			{
				pack_plat = "facebook";
			}
			return main + URLData.DevicePlat + "/" + pack_plat + "_" + pf + "/1.0.10/";
		}
	}
}
