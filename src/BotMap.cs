/*
 * Builds a grid of BotDot cells mirroring realMap and fills it with step counts out from the
 * finish. On the first LateUpdate, FirstFrame pairs each cell with its map dot. It then seeds the
 * cells next to each inactive finish cell with 1 and spreads outward in all eight directions, one
 * value per pass. Finally it logs the grid. A value of 0 means the cell has not been marked.
 */
using System.Collections.Generic;
using UnityEngine;

public class BotMap : MonoBehaviour
{
    /// <summary>
    /// Indexed [x, y]. It stays null until the first LateUpdate, so reading it sooner gives null.
    /// </summary>
    public BotDot[,] botDotMap { get; private set; }
    public Map realMap;
    /// <summary>
    /// Holds the number of inactive finish cells. MarkDot never gives a finish cell a value, so
    /// MarkRec treats this many zeros as already done.
    /// </summary>
    int nulls_count;
    bool once = true;
    void Start()
    {

    }
    /// <summary>
    /// Unity runs LateUpdate after every Update of the frame, and the once flag limits the setup to
    /// one run. realMap.dotMap must be filled by then.
    /// </summary>
    private void LateUpdate()
    {
        if (once)
        {
            FirstFrame();
        }
    }

    void FirstFrame()
    {
        // Cleared first so that the setup runs only once.
        once = false;
        ConectBotDotWithDot();
        MarkMap();
    }

    void ConectBotDotWithDot()
    {
        botDotMap = new BotDot[realMap.xlen, realMap.ylen];
        for (int y = 0; y < realMap.ylen; y++)
        {
            for (int x = 0; x < realMap.xlen; x++)
            {
                // Each cell keeps its own x and y so MarkNear can find its neighbours without
                // searching the grid.
                botDotMap[x, y] = new BotDot();
                botDotMap[x, y].realBro = realMap.dotMap[x, y];
                botDotMap[x, y].ApplyInformation();
                botDotMap[x, y].x = x;
                botDotMap[x, y].y = y;
            }
        }
    }

    void MarkMap()
    {
        DoVolnMark();
        DebugMap();
    }

    void DoVolnMark()
    {
        MarkNearFinish();
        MarkRec(1);
    }

    void MarkNearFinish()
    {
        for (int y = 0; y < realMap.ylen; y++)
        {
            for (int x = 0; x < realMap.xlen; x++)
            {
                // Only inactive finish cells start the wave. For example, a finish at (2,2) gives
                // all eight cells around it dot.value + 1.
                if (botDotMap[x, y].realBro.is_finish && botDotMap[x, y].realBro.curentS == CurentState.unactive)
                {
                    MarkNear(botDotMap[x, y]);
                    nulls_count++;
                }
            }
        }
    }

    /// <summary>
    /// Each pass gives every unmarked neighbour of a val cell the value val+1. For example, with
    /// one finish in the middle of a 5×5 map, the inner ring gets 1 and the outer ring gets 2,
    /// which is the king-move distance. A pass rescans the whole grid.
    /// </summary>
    void MarkRec(int val)
    {
        // Stops once the only zeros left are the finish cells.
        if(GetZeroNum() <= nulls_count) { return; }
        BotDot[] dots = GetDotsWithValue(val).ToArray();
        // No cell got val in the last pass, so the zeros left can't be reached.
        if (dots.Length == 0) { return; }
        for (int i = 0; i < dots.Length; i++)
        {
            MarkNear(dots[i]);
        }
        MarkRec(val + 1);
    }
    List<BotDot> GetDotsWithValue(int value)
    {
        List<BotDot> foundDots = new List<BotDot>();
        for (int y = 0; y < realMap.ylen; y++)
        {
            for (int x = 0; x < realMap.xlen; x++)
            {
                if (botDotMap[x, y].value == value)
                {
                    foundDots.Add(botDotMap[x, y]);
                }
            }
        }
        return foundDots;
    }
    void MarkNear(BotDot dot)
    {
        int x = dot.x;
        int y = dot.y;

        MarkDot(GetBotDot(x + 1, y), dot.value + 1);
        MarkDot(GetBotDot(x + 1, y + 1), dot.value + 1);
        MarkDot(GetBotDot(x + 1, y - 1), dot.value + 1);
        MarkDot(GetBotDot(x, y + 1), dot.value + 1);
        MarkDot(GetBotDot(x, y - 1), dot.value + 1);
        MarkDot(GetBotDot(x - 1, y + 1), dot.value + 1);
        MarkDot(GetBotDot(x - 1, y), dot.value + 1);
        MarkDot(GetBotDot(x - 1, y - 1), dot.value + 1);
    }

    BotDot GetBotDot(int x, int y)
    {
        // Outside the map there is no neighbour: MarkDot passes over null.
        if (x < 0 || y < 0 || x >= realMap.xlen || y >= realMap.ylen) { return null; }
        return botDotMap[x, y];
    }

    /// <summary>
    /// Only a cell that is still 0 is written, so the first value a cell gets is its smallest and
    /// later passes can't overwrite it.
    /// </summary>
    void MarkDot(BotDot dot, int value)
    {
        if (dot != null && dot.value == 0)
        {
            if (!dot.realBro.is_finish)
            {
                dot.value = value;
            }
        }
    }

    int GetZeroNum()
    {
        int count = 0;
        for (int y = 0; y < realMap.ylen; y++)
        {
            for (int x = 0; x < realMap.xlen; x++)
            {
                if (botDotMap[x, y].value == 0)
                {
                    count++;
                }
            }
        }
        return count;
    }
    void DebugMap()
    {
        string cs = string.Empty;
        // Rows print from the top y down, so the log shows +y as up.
        for (int y = realMap.ylen-1; y >=0; y--)
        {
            for (int x = 0; x < realMap.xlen; x++)
            {
                cs += DoNorm(botDotMap[x, y].value);
            }
            Debug.Log(cs);
            cs = string.Empty;
        }
    }

    string DoNorm(int val)
    {
        string cs = string.Empty;
        cs += val.ToString();
        // Pads each value to 4 characters, so 12 becomes "12" plus two spaces. A value of 4 or
        // more digits gets no padding.
        for (int i = 0; i <4 - val.ToString().Length; i++)
        {
            cs += " ";
        }
        return cs;
    }
}
