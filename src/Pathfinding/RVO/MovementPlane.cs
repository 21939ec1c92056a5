/*
 * Two movement planes: XZ (value 0) and XY (value 1).
 */
namespace Pathfinding.RVO
{
	public enum MovementPlane
	{

		XZ,

		XY
	}
}
