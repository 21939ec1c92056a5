/*
 * Converts world Vector3 points to 2D plane points and back. Elevation can be read out by ToPlane,
 * and ToWorld defaults it to 0.
 */
namespace Pathfinding.Util
{
	public interface IMovementPlane
	{

		UnityEngine.Vector2 ToPlane(UnityEngine.Vector3 p);

		UnityEngine.Vector2 ToPlane(UnityEngine.Vector3 p, out float elevation);

		UnityEngine.Vector3 ToWorld(UnityEngine.Vector2 p, float elevation = 0);
	}
}
