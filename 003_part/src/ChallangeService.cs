using System.Collections.Generic;

/// <summary>
/// The current challenges of one arena and their progress.
/// </summary>
public class ChallangeService
{
    /// <summary>
    /// One challenge of the current set.
    /// </summary>
    public class Challange
    {
    }

    public List<Challange> Challanges
    {
        get { throw new System.NotImplementedException(); }
    }

    public void LoadProgress(int arena)
    {
        throw new System.NotImplementedException();
    }

    public void RenewChallanges()
    {
        throw new System.NotImplementedException();
    }
}
