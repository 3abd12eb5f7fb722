/// <summary>
/// Command kinds; lowercase none is zero, and the others are named after IInputService's TryShoot
/// and MoveTo.
/// </summary>
public enum CommandType { none, IInputServiceTryShoot, IInputServiceMoveTo }
