/*
 * Menu play states plus two parameterless delegates, one of which returns a list of Unity
 * AsyncOperations.
 */
using System.Collections;

public enum MenuGameState
{
    Playing,
    Continue,
}

public delegate void SimpleDelegate();
public delegate System.Collections.Generic.IList<UnityEngine.AsyncOperation> SystemLoadingToLoadingScreen();
