/*
 * Three task event names in reassignable static fields; the class is not an Event subclass.
 */
namespace managers.events {
	
	public class TaskEvent {



		public static string TASK_UPDATE = "任务变化";

		public static string TASK_NEW_WANTED = "新悬赏任务";
		
		public static string TASK_WATCHER_CHANGED = "任务追踪变化";
	}
}
