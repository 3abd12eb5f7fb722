/*
 * Outcomes of a fire attempt, with fixed explicit values from zero to five.
 */
using UnityEngine;

public enum FireResault
{
    Fire = 0,
    Reload = 1,
    NotReady = 2,
    NoTarget = 3,
    OutOfAngle = 4,
    FireSecondery = 5
};
