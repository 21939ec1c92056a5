/*
 * Contour record: a vertex count, two int vertex arrays, and reg and area ints.
 */
namespace Pathfinding.Voxels
{

	public struct VoxelContour
	{

		public int nverts;

		public int[] verts;

		public int[] rverts;

		public int reg;

		public int area;
	}
}
