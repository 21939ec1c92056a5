/*
 * Mesh record: Int3 vertices plus the int arrays tris and areas.
 */
namespace Pathfinding.Voxels
{
	public struct VoxelMesh
	{
		public Int3[] verts;
		public int[] tris;

		public int[] areas;
	}
}
