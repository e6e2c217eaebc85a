/*
 * Event carrying its type string; the constants name the complete, changed and error types.
 */
namespace com.jallevia.events
{
	public class Event : com.xun.events.Event
	{
		public const string COMPLETE = "complete";
		
		public const string CHANGED = "changed";
		
		public const string ERROR = "error";
		
		public string type;
		
		public Event(string type)
		{
			this.type = type;
		}
	}
}
