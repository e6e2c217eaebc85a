/*
 * Sign-in result combining native account values with the callback's status and message.
 */
namespace managers.plat
{
	public class SignInVo
	{
		public string openid;
		public string nickname;
		public string accessToken;
		public int status;
		public string message;
	}
}
