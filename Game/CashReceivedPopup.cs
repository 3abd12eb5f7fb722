/*
 * A Unity component with no fields or message methods; attaching it does nothing.
 */
using UnityEngine;

public class CashReceivedPopup : MonoBehaviour
{
}
