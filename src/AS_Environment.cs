using UnityEngine;

/// <summary>
/// The environment that AS_SniperKit.Environment holds.
/// </summary>
public class AS_Environment : MonoBehaviour
{
}
