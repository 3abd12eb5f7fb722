/*
 * Kinds of achievement comparison against a tracked value, serialized as data contract members;
 * the first is one and the second is two.
 */
using System.Runtime.Serialization;

[DataContract]
public enum AchievementTypes
{
    [EnumMember]
    MoreOrEqualThanTrackValue = 1,
    [EnumMember]
    LessOrEqualThanTrackValue,
};
