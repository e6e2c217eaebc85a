/*
 * Holds one purchase event name in a reassignable static field; the class is not an Event
 * subclass.
 */
namespace managers.events {
	
	public class PayEvent {
		
		public static string PRUCHASED = "购买了什么鬼";
		
		
	}
	
}
