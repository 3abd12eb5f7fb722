/*
 * Character animation commands; None comes first, so it is the zero default.
 */
using UnityEngine;

public enum CharacterAnimCommand
{
    None,
    Shoot,
    Melee,
    Die,
    Hit
};
