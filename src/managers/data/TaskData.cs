/*
 * Holds the main, daily, bounty and achievement task tables. InitData sorts the daily list by
 * order in place and records the daily ids in that sorted order in dailySortIdList. Each getter
 * scans one list by id and returns null when none matches, so the same id is looked up
 * independently in each table.
 */
namespace managers.data {
    using System.Collections.Generic;
    using static protobufdata.Param;
    using System.Linq;


		public class TaskData {
		
		public static List<Task> mainTask;

		public static List<Task> dailyTask;

        public static List<int> dailySortIdList;

		public static List<Task> rewardTask;
		//成就
		public static List<Task> achievement;

		public TaskData() {
		}
		 
		public static void InitData(List<Task> mainTask, List<Task> dailyTask, List<Task> rewardTask, List<Task> achievement) {
			TaskData.mainTask = mainTask;
			TaskData.dailyTask = dailyTask;
			// Sorting reorders the caller's list as well. List.Sort is not stable, so tasks with
			// equal order values keep no guaranteed relative order.
			TaskData.dailyTask.Sort(
                delegate(Task x, Task y){
			    	return x.order.CompareTo(y.order);		
			    });

            // Built after the sort, so index i here matches dailyTask[i]. For daily tasks with ids
            // 10 and 20 and orders 2 and 1, the list is {20, 10}.
            dailySortIdList = new List<int>(TaskData.dailyTask.Count);
            for (int i = 0; i < dailyTask.Count; i++) {
                Task task = dailyTask[i];
                dailySortIdList.Add(task.id);
            }
			
			TaskData.rewardTask = rewardTask;
			
			TaskData.achievement = achievement;
		}
		
		public static Task GetMainTask(int id) {
			return mainTask.FirstOrDefault(delegate(Task task) {
				return task.id == id;
			});
		}
		
		public static Task GetDayTask(int id) {
			return dailyTask.FirstOrDefault(delegate(Task task) {
				return task.id == id;
			});
		}
		public static Task GetWantedTask(int id) {
			return rewardTask.FirstOrDefault(delegate(Task task) {
				return task.id == id;
			});
		}
		public static Task GetAchievement(int id) {
			return achievement.FirstOrDefault(delegate(Task task) {
				return task.id == id;
			});
		}
		 
	}
}
