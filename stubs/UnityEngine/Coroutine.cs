// Stand-in for the Unity engine's yield instructions: Coroutine, WaitForEndOfFrame, AsyncOperation.
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal object wait;
		internal int yieldFrame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	/// <summary>
	/// This stub exposes no isDone or progress, unlike Unity's AsyncOperation; only the internal
	/// done flag is kept.
	/// </summary>
	public class AsyncOperation : YieldInstruction
	{
		internal bool done;
	}
}
