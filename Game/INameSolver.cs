/// <summary>
/// Maps a track name to a stable id. An unknown name gets a new id.
/// </summary>
public interface INameSolver
{
    /// <summary>
    /// Gets the Id for the specified track name. Creats (if necessary) and returns a new Id if not found in database.
    /// </summary>
    /// <args name="name">The track name to find the Id for</args>
    /// <returns>The track Id as an integer</returns>
    int GetId(string name);
}
