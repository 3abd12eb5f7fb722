/*
 * Closes the shared database connection when its GameObject is destroyed.
 */
using UnityEngine;
using ChBgLib.Util;
using ChBgLib.Text;

public class DatabaseLiveTimeHandler : MonoBehaviour
{
    private void OnDestroy()
    {
        DIContainer.GetDatabaseService().CloseConnection();
    }
}
