/*
 * Lists three collider shapes: Sphere, Capsule and Ray.
 */
namespace Pathfinding
{
	public enum ColliderType
	{

		Sphere,

		Capsule,

		Ray,
	}
}
