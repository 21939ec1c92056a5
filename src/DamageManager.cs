using UnityEngine;

/// <summary>
/// The player's health; Mission sets hp to 0 to signal a failure.
/// </summary>
public class DamageManager : MonoBehaviour
{
    public int hp = 100;
}
