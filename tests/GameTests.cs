/*
 * These tests check, through the engine's shared frame loop, the bot map's step marks and printed
 * grid, the tutorial's panel advance and saved Learning flag, and the camera move.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests never run frames at once over the engine's shared objects.
public class GameTests
{
    [Fact]
    public void BotMapMarksStepsToNearestFinishOnceAndLogsTopRowFirst()
    {
        StringWriter log = new StringWriter();
        // Console output is captured so the map's printed grid can be compared.
        Console.SetOut(log);
        BotMap botMap = Program.MakeLevel(new[] { "F....", ".....", ".....", "...F." });
        MonoBehaviour.RunFrame();
        // Each cell holds the steps to the nearest F, with a diagonal counting as one step.
        // Top-right is 3 because the F at column 3 of the bottom row lies three rows down and one
        // column over. Rows print top first.
        Assert.Equal("0   1   2   3   3   \n1   1   2   2   2   \n2   2   1   1   1   \n3   2   1   0   1   \n", log.ToString());
        Assert.Equal(3, botMap.botDotMap[4, 3].value);
        BotDot[,] marked = botMap.botDotMap;
        log.GetStringBuilder().Clear();
        // A second frame keeps the same grid and prints nothing, so marking happens once.
        MonoBehaviour.RunFrame();
        Assert.Same(marked, botMap.botDotMap);
        Assert.Empty(log.ToString());
        // With no finish cells, every mark stays 0, and only this new map prints.
        Program.MakeLevel(new[] { "..", ".." });
        MonoBehaviour.RunFrame();
        Assert.Equal("0   0   \n0   0   \n", log.ToString());
    }

    [Fact]
    public void TutorialOpensStoppedThenAdvancesAPanelEachEndOfGoAndSavesLearning()
    {
        Learn learn = Program.MakeTutorial();
        learn.manager.goEnded = true;
        learn.manager.player1.pause = true;
        // The first frame clears the ended go but keeps the pause and panel 0.
        MonoBehaviour.RunFrame();
        Assert.False(learn.manager.goEnded);
        Assert.True(learn.manager.player1.pause);
        Assert.True(learn.blocks[0].activeSelf);
        Assert.False(learn.blocks[1].activeSelf);

        learn.manager.goEnded = true;
        // The next ended go unpauses the player and moves on to panel 1 without saving Learning.
        MonoBehaviour.RunFrame();
        Assert.False(learn.manager.player1.pause);
        Assert.False(learn.manager.goEnded);
        Assert.False(learn.blocks[0].activeSelf);
        Assert.True(learn.blocks[1].activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Learning"));

        learn.manager.goEnded = true;
        MonoBehaviour.RunFrame();
        Assert.True(learn.blocks[2].activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Learning"));

        learn.manager.goEnded = true;
        // An ended go after the last panel saves Learning as 1.
        MonoBehaviour.RunFrame();
        Assert.Equal(1, PlayerPrefs.GetInt("Learning"));
    }

    [Fact]
    public void PlayCameraAnimationPutsTheCameraOverThePlayer()
    {
        Learn learn = Program.MakeTutorial();
        learn.player.transform.position = new Vector3(5, -1, 0);
        learn.PlayCameraAnimation();
        Vector3 camera = UnityEngine.Object.FindObjectOfType<CameraStander>().transform.position;
        // The camera takes the player's x and y and keeps its z of -10.
        Assert.Equal((5f, -1f, -10f), (camera.x, camera.y, camera.z));
    }
}
