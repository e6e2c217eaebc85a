/*
 * Field-only holder for a role-creation reply: status, hash code and the new role id.
 */
#pragma warning disable 168
#pragma warning disable 219
namespace service.http.msg
{
	public class CreateRoleDown
	{
		public int status;
		
		public string hashcode;
		
		public string roleid;
		
		public CreateRoleDown()
		{
		}
	}
}
