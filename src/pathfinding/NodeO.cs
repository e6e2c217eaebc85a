namespace pathfinding
{
	public class NodeO
	{
		public int x;
		
		public int y;
		
		public bool isWalkable;
		
		// The node this one was reached from in the last search that reached it.
		public NodeO parent;
		
		public NodeO()
		{
		}
	}
}
