/*
 * Contract for pooled objects, with OnEnterPool as their single hook.
 */
namespace Pathfinding.Util
{
	public interface IAstarPooledObject
	{

		void OnEnterPool();
	}
}
