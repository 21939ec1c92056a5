using UnityEngine;

/// <summary>
/// The round's score and best distance, which Mission and PanelFinishMission read.
/// </summary>
public class ScoreManager : MonoBehaviour
{
    public int Score;
    public float BestDistance;
}
