namespace fuben
{
	/// <summary>
	/// Dialog set types (managers.data.DialogData.EVENT_TYPE_*) raised when a dungeon is won.
	/// </summary>
	public enum Trigger
	{
		// every boss beaten; param: captain id
		WIN = 6,
		// won with bosses left; param: captain id
		WIN_ENTER = 7,
		// param: main task id
		WIN_MAINTASK = 11
	}
}
