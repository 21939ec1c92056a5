namespace Pathfinding
{
	/// <summary>
	/// Lets work items queue a flood fill, or make sure the current one is valid.
	/// </summary>
	public interface IWorkItemContext
	{

		void QueueFloodFill ();

		void EnsureValidFloodFill ();
	}
}
