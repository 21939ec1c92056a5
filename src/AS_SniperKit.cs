/*
 * Holds two static references, an AS_Environment and an AS_ActionCamera, for any script to reach.
 */
using UnityEngine;

public static class AS_SniperKit
{
    public static AS_Environment Environment;
    public static AS_ActionCamera ActionCam;
}
