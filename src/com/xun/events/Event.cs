/*
 * Empty base class; the dispatcher's Event type derives from it.
 */
namespace com.xun.events
{
	public class Event
	{
	}
}
