namespace Pathfinding
{
	/// <summary>
	/// Six is declared last, so its value is 2, below Eight's 1 in count but not in order.
	/// </summary>
	public enum NumNeighbours
	{
		Four,
		Eight,
		Six
	}
}
