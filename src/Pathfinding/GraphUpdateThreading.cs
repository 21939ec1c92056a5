/*
 * Flag-style values: SeparateAndUnityInit is 3, which is SeparateThread (1) plus UnityInit (2).
 */
namespace Pathfinding
{
	public enum GraphUpdateThreading
	{

		UnityThread = 0,

		SeparateThread = 1,

		UnityInit = 2,

		UnityPost = 4,

		SeparateAndUnityInit = 3
	}
}
