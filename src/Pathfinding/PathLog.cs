/*
 * Five logging levels, from None to OnlyErrors in declared order.
 */
namespace Pathfinding
{
	public enum PathLog
	{
		None,

		Normal,

		Heavy,

		InGame,

		OnlyErrors
	}
}
