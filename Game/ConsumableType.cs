/*
 * Consumable kinds with explicit values one to three, so the default zero matches no member.
 */
using UnityEngine;

public enum ConsumableType
{
	Revive = 0x1,
	Health = 0x2,
	Grenade = 0x3,
}
