/*
 * Describes a platform by name, app id and app name, all set once by the constructor.
 */
namespace managers.plat
{
	public class PlatVo
	{
		public string appid;
		public string appName;
		public string name;

		public PlatVo(string name, string appid, string appName)
		{
			this.name = name;
			this.appid = appid;
			this.appName = appName;
		}
	}
}
