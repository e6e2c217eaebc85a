/*
 * Holds two predefined platform descriptors in mutable static fields.
 */
namespace managers.plat
{
	public class Plat
	{
		
		public static PlatVo facebook = new PlatVo("facebook", "com.lorronex.oceantradeking", "大航海家");
		public static PlatVo self = new PlatVo("self", "com.lorronex.oceantradekings", "大航海家");
	}
}
