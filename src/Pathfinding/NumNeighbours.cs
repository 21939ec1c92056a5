namespace Pathfinding
{
	/// <summary>
	/// Six is declared last, so its value is 2, above Eight's 1 though it has fewer neighbours.
	/// </summary>
	public enum NumNeighbours
	{
		Four,
		Eight,
		Six
	}
}
