using System.Collections.Generic;
using com.jallevia.events;

namespace pathfinding
{
	public class PathEvent : Event
	{
		// The path to walk; PathfindMaster sets it to rPath and callers may replace it with a simpler one.
		public List<NodeO> path;
		
		// Every step from the start (not included) to the end; null when no path exists.
		public List<NodeO> rPath;
		
		public PathEvent(string type) : base(type)
		{
		}
	}
}
