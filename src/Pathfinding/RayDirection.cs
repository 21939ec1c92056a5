/*
 * Three ray directions: Up, Down, or Both.
 */
namespace Pathfinding
{
	public enum RayDirection
	{
		Up,
		Down,
		Both
	}
}
