/*
 * Listener delegates: one takes no arguments, the other takes one event of type T.
 */
namespace com.jallevia.events
{
	public delegate void Listener();
	
	public delegate void Listener<T>(T e);
}
