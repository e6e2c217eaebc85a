/*
 * One item change from an award: the item, its count, and an isLost flag that defaults to false.
 */
using messages.down; 

using static protobufdata.Param;

using managers.data;

namespace managers.vo
{
	public class AwardItemVO
	{
		public UpdateItem item;
		public int num;
		public bool isLost;

		public AwardItemVO(UpdateItem item, int num, bool isLost=false)
		{
			this.item = item; this.num = num; this.isLost = isLost;
		}
	}
}
