/*
 * A Unity component with no fields or message methods, so it adds no behaviour.
 */
using UnityEngine;

public class ArenaTutorial : MonoBehaviour
{
}
