/*
 * Event-dispatching model base with one Connection shared by every model.
 */
using com.jallevia.events;
using service;

namespace framework.mvc
{
	public class Model : EventDispatcher
	{
		public static Connection conn;
		
		public Model()
		{
		}
	}
}
