/*
 * A Unity component with no fields or message methods, so attaching it changes nothing.
 */
using UnityEngine;

public class AchievementsPopup : MonoBehaviour
{
}
