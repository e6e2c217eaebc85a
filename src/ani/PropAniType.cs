/*
 * Four animation kinds whose underlying values run from 0 to 3.
 */
namespace ani
{
	public enum PropAniType
	{
		Type1,
		Type2,
		Type3,
		Type4
	}
}
