/*
 * Nine touch zones: Top, Middle and Bottom, plus six left and right variants.
 */
using UnityEngine;

public enum TouchPosition
{
    Top, Middle, Bottom,
    TopLeft, TopRight, MiddleLeft, MiddleRight, BottomLeft, BottomRight
};
