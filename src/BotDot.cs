public class BotDot
{
    public Dot realBro;
    public int x;
    public int y;
    public int value;

    public void ApplyInformation()
    {
        // The bot cell starts from its real dot unmarked: the wave fills only zero cells.
        value = 0;
    }
}
