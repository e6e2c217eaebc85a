namespace managers
{
	/// <summary>
	/// Language codes as plain strings.
	/// </summary>
	public class LangType
	{
		/// <summary>
		/// 简体中文
		/// </summary>
		public const string chs = "chs";

		/// <summary>
		/// 繁体中文
		/// </summary>
		public const string cht = "cht";

		/// <summary>
		/// 英文
		/// </summary>
		public const string en = "en";
	}
}
