namespace Pathfinding
{
	/// <summary>
	/// The only way work items reach flood fill through this context.
	/// </summary>
	public interface IWorkItemContext
	{

		void QueueFloodFill ();

		void EnsureValidFloodFill ();
	}
}
