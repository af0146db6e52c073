/*
 * Declares the two control modes, mouse or touch, as an enum.
 */
using UnityEngine;

public enum ControlType {
    mouseControl,touchControl
}
