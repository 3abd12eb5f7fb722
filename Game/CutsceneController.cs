/*
 * A Unity component that declares no fields, methods or message handlers.
 */
using UnityEngine;

public class CutsceneController : MonoBehaviour
{
}
