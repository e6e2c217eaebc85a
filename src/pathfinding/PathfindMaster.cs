/*
 * Runs a deferred A* search over a grid of NodeO cells given to SetGrid. Pathfind only stores the
 * request, and the next Update runs Find. Find expands neighbours at cost 10 straight and 14
 * diagonal, guided by a Manhattan or octile estimate. Retrace then follows the parent links that
 * Find writes onto the shared nodes themselves. SetGrid must come before any search, because w, h
 * and the per-search cost arrays are taken from the grid. GetSimple can afterwards thin a returned
 * path down to its turning points.
 */
using System;
using System.Collections.Generic;
using com.jallevia.events;

namespace pathfinding
{
	/// <summary>
	/// A* on a walkable grid. A request made with Pathfind is searched on the next Update, which
	/// dispatches "寻路完成" with a PathEvent, so the result never arrives inside Pathfind.
	/// </summary>
	public class PathfindMaster : EventDispatcher
	{
		private const int COST_STRAIGHT = 10;
		
		private const int COST_DIAGONAL = 14;
		
		private NodeO[,] grid;
		
		private int w;
		
		private int h;
		
		private bool pending;
		
		private NodeO start;
		
		private NodeO end;
		
		private bool diagonal;
		
		public PathfindMaster()
		{
		}
		
		public void SetGrid(NodeO[,] grid)
		{
			this.grid = grid;
			this.w = grid.GetLength(0);
			this.h = grid.GetLength(1);
		}
		
		/// <summary>
		/// Null outside the grid.
		/// </summary>
		public NodeO GetNode(int x, int y)
		{
			if(x < 0 || y < 0 || x >= this.w || y >= this.h)
			{
				return null;
			}
			return this.grid[x, y];
		}
		
		/// <summary>
		/// diagonal: 8 directions, never cutting the corner of an unwalkable cell; otherwise 4.
		/// A new request replaces one not yet searched.
		/// </summary>
		public void Pathfind(NodeO start, NodeO end, bool diagonal)
		{
			this.start = start;
			this.end = end;
			this.diagonal = diagonal;
			this.pending = true;
		}
		
		public void Update()
		{
			if(!this.pending)
			{
				return;
			}
			// Cleared before the search and dispatch, so a listener that calls Pathfind again
			// queues a new search for the next Update instead of having it wiped.
			this.pending = false;
			PathEvent e = new PathEvent("寻路完成");
			e.rPath = this.Find(this.start, this.end, this.diagonal);
			e.path = e.rPath;
			DispatchEvent(e);
		}
		
		/// <summary>
		/// Keeps only the nodes where the direction changes, and the last node.
		/// </summary>
		public List<NodeO> GetSimple(List<NodeO> path)
		{
			List<NodeO> result = new List<NodeO>();
			for(int i = 0; i < path.Count; i++)
			{
				NodeO node = path[i];
				// For the first node the incoming step is taken from its parent, which after
				// Retrace is the start node, so a turn right after leaving the start is kept.
				NodeO prev = i == 0 ? node.parent : path[i - 1];
				if(i == path.Count - 1 || prev == null)
				{
					result.Add(node);
					continue;
				}
				NodeO next = path[i + 1];
				// Compares the step into this node with the step out of it; for (1,1) to (2,2) to
				// (3,2) the steps are (1,1) and (1,0), so (2,2) is kept as a turn.
				if(node.x - prev.x != next.x - node.x || node.y - prev.y != next.y - node.y)
				{
					result.Add(node);
				}
			}
			return result;
		}
		
		private List<NodeO> Find(NodeO start, NodeO end, bool diagonal)
		{
			if(start == null || end == null || !end.isWalkable)
			{
				return null;
			}
			// Costs and closed flags are fresh for every search, but parent links live on the
			// shared nodes and are overwritten each time.
			int[,] g = new int[this.w, this.h];
			bool[,] closed = new bool[this.w, this.h];
			for(int i = 0; i < this.w; i++)
			{
				for(int j = 0; j < this.h; j++)
				{
					g[i, j] = int.MaxValue;
				}
			}
			PriorityQueue<NodeO, int> open = new PriorityQueue<NodeO, int>();
			g[start.x, start.y] = 0;
			start.parent = null;
			open.Enqueue(start, this.Heuristic(start, end, diagonal));
			NodeO node;
			int f;
			while(open.TryDequeue(out node, out f))
			{
				// The queue cannot lower a priority, so a node may be queued several times; only
				// its first and cheapest dequeue is expanded, and later copies are skipped here.
				if(closed[node.x, node.y])
				{
					continue;
				}
				// The end is tested when it is dequeued rather than when first reached, so it is
				// returned with its lowest queued cost.
				if(node == end)
				{
					return this.Retrace(start, end);
				}
				closed[node.x, node.y] = true;
				for(int dx = -1; dx <= 1; dx++)
				{
					for(int dy = -1; dy <= 1; dy++)
					{
						if(dx == 0 && dy == 0)
						{
							continue;
						}
						bool isDiagonal = dx != 0 && dy != 0;
						if(isDiagonal && !diagonal)
						{
							continue;
						}
						NodeO next = this.GetNode(node.x + dx, node.y + dy);
						if(next == null || !next.isWalkable || closed[next.x, next.y])
						{
							continue;
						}
						// Both orthogonal neighbours must be walkable for a diagonal step; these
						// indexes are in range because next itself is on the grid.
						if(isDiagonal && (!this.grid[node.x + dx, node.y].isWalkable || !this.grid[node.x, node.y + dy].isWalkable))
						{
							continue;
						}
						// The g of an expanded node is always finite, so adding 10 or 14 here
						// stays well below the int.MaxValue sentinel it is compared with.
						int cost = g[node.x, node.y] + (isDiagonal ? COST_DIAGONAL : COST_STRAIGHT);
						if(cost < g[next.x, next.y])
						{
							g[next.x, next.y] = cost;
							next.parent = node;
							open.Enqueue(next, cost + this.Heuristic(next, end, diagonal));
						}
					}
				}
			}
			return null;
		}
		
		private int Heuristic(NodeO a, NodeO b, bool diagonal)
		{
			int dx = Math.Abs(a.x - b.x);
			int dy = Math.Abs(a.y - b.y);
			if(!diagonal)
			{
				return COST_STRAIGHT * (dx + dy);
			}
			// Each diagonal step replaces two straight ones, so 14 − 20 = −6 per diagonal; dx 3
			// and dy 1 gives 40 − 6 = 34, which is one diagonal plus two straight steps.
			return COST_STRAIGHT * (dx + dy) + (COST_DIAGONAL - 2 * COST_STRAIGHT) * Math.Min(dx, dy);
		}
		
		private List<NodeO> Retrace(NodeO start, NodeO end)
		{
			List<NodeO> path = new List<NodeO>();
			// Walks parents from the end back to start, leaving start itself out; when start is
			// the end the list is empty.
			for(NodeO node = end; node != start; node = node.parent)
			{
				path.Add(node);
			}
			path.Reverse();
			return path;
		}
	}
}
