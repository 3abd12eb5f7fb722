/*
 * Game modes in declaration order: Story is zero, Surival one, Challange two.
 */
using UnityEngine;

public enum GameMode
{
    Story,
    Surival,
    Challange,
}
