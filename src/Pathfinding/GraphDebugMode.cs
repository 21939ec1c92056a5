/*
 * Names seven graph debug modes, among them Areas, G, H, F and Tags.
 */
namespace Pathfinding
{
	public enum GraphDebugMode
	{
		Areas,
		G,
		H,
		F,
		Penalty,
		Connections,
		Tags,
	}
}
