/*
 * Five states, declared from Created through PathQueue and ReturnQueue to Returned.
 */
namespace Pathfinding
{
	public enum PathState
	{

		Created,

		PathQueue,

		Processing,

		ReturnQueue,

		Returned
	}
}
