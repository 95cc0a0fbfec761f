/// <summary>
/// One map cell: whether it is a finish, and its state.
/// </summary>
public class Dot
{
    public bool is_finish;
    public CurentState curentS;
}
