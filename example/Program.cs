// The engine's and the scene's part: lays out the objects a scene would hold and runs the frames.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Builds a level and the tutorial, then runs one frame so each new script gets its Start call.
    /// Three times, it ends a go and runs a frame, then prints which panels are shown and the saved
    /// Learning value.
    /// </summary>
    public static void Main(string[] rows)
    {
        // When no rows are passed, a default grid is used whose finish cells land at (0, 2) and
        // (2, 0) once rows are flipped.
        MakeLevel(rows.Length > 0 ? rows : new[] { "F.....", "......", "..F..." });
        Learn learn = MakeTutorial();
        MonoBehaviour.RunFrame();
        for (int go = 1; go <= 3; go++)
        {
            // The tutorial reacts to the flag only during the frame that follows.
            learn.manager.goEnded = true;
            MonoBehaviour.RunFrame();
            // These are the indexes of active panels, for example "1" after the first go.
            string shown = string.Join(" ", Enumerable.Range(0, learn.blocks.Length).Where(i => learn.blocks[i].activeSelf));
            Console.WriteLine($"go {go} ended: panels shown {shown}, Learning = {PlayerPrefs.GetInt("Learning")}");
        }
        learn.PlayCameraAnimation();
        Vector3 camera = UnityEngine.Object.FindObjectOfType<CameraStander>().transform.position;
        Console.WriteLine($"camera at {camera.x}, {camera.y}, {camera.z}");
    }

    /// <summary>
    /// Rows top row first: F is an unactive finish cell, any other character a plain cell.
    /// </summary>
    public static BotMap MakeLevel(string[] rows)
    {
        Map map = new GameObject().AddComponent<Map>();
        // The width comes from the first row, so every row must be at least that long or indexing
        // throws.
        map.xlen = rows[0].Length;
        map.ylen = rows.Length;
        map.dotMap = new Dot[map.xlen, map.ylen];
        for (int y = 0; y < map.ylen; y++)
        {
            for (int x = 0; x < map.xlen; x++)
            {
                // Row text is read bottom-up, so with three rows, y = 0 reads rows[2].
                map.dotMap[x, y] = new Dot { is_finish = rows[map.ylen - 1 - y][x] == 'F', curentS = CurentState.unactive };
            }
        }
        BotMap botMap = new GameObject().AddComponent<BotMap>();
        botMap.realMap = map;
        return botMap;
    }

    public static Learn MakeTutorial()
    {
        TwoPlayerManager manager = new GameObject().AddComponent<TwoPlayerManager>();
        manager.player1 = new GameObject().AddComponent<Player>();
        // The player starts away from the camera, so PlayCameraAnimation visibly moves it.
        manager.player1.transform.position = new Vector3(3, 2, 0);
        new GameObject().AddComponent<CameraStander>().transform.position = new Vector3(0, 0, -10);
        Learn learn = new GameObject().AddComponent<Learn>();
        learn.manager = manager;
        learn.player = manager.player1.gameObject;
        learn.blocks = new GameObject[3];
        for (int i = 0; i < learn.blocks.Length; i++)
        {
            learn.blocks[i] = new GameObject();
            // Only panel 0 starts shown.
            learn.blocks[i].SetActive(i == 0);
        }
        return learn;
    }
}
