using UnityEngine;

/// <summary>
/// Shows one challenge of an arena and awards it when met.
/// </summary>
public class DisplayChallange : MonoBehaviour
{
    public void SetData(ChallangeService.Challange challange, int arena)
    {
        throw new System.NotImplementedException();
    }

    public bool IsSuccess()
    {
        throw new System.NotImplementedException();
    }

    public bool TryAvard(bool skip)
    {
        throw new System.NotImplementedException();
    }
}
