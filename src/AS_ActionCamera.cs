using UnityEngine;

/// <summary>
/// The action camera that AS_SniperKit.ActionCam holds.
/// </summary>
public class AS_ActionCamera : MonoBehaviour
{
}
