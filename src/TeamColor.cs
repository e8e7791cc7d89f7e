/*
 * Lists thirteen team colours; with default numbering BLUE is 0 and FIRE is 12.
 */
using UnityEngine;

public enum TeamColor
{
    BLUE,
    RED,
    ORANGE,
    GREEN,
    PINK,
    BLACK,
    PURPLE,
    BROWN,
    GLITTER,
    TOXIC,
    STROBE,
    GOLD,
    FIRE
}
