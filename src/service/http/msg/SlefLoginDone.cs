/*
 * Field-only holder for a self-login reply: a status and the user id.
 */
#pragma warning disable 168
#pragma warning disable 219
namespace service.http.msg
{
	public class SlefLoginDone
	{
		public int status;
		
		public string uid;
		
		public SlefLoginDone()
		{
		}
	}
}
