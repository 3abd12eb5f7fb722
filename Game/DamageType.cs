/// <summary>
/// Damage sources; Unknown is zero and therefore the default value.
/// </summary>
public enum DamageType { Unknown, Melee, Ranged, Granade };
