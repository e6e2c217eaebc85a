/*
 * Field-only holder for a login or registration reply: status, hash code, and the role's id, name,
 * camp and user name.
 */
#pragma warning disable 168
#pragma warning disable 219
namespace service.http.msg
{
	public class RegDown
	{
		public int status;
		
		public string hashcode;
		
		public string roleid;
		
		public string role_name;
		
		public int campid;
		
		public string username;
		
		public RegDown()
		{
		}
	}
}
