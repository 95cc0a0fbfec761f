/// <summary>
/// Dot state; unactive is its single value, given by MakeLevel.
/// </summary>
public enum CurentState
{
    unactive
}
