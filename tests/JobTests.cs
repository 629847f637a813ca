using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job, played as a player plays it: the example's scenes on the stand-in's
/// frames, driven by taps, Escape and waiting.
/// </summary>
public class JobTests
{
    static readonly Vector3 middle = new Vector3(540, 960, 0);
    static readonly string[] colours = { "orange", "yellow", "green", "red" };
    readonly StringWriter output = new StringWriter();

    // Opens a scene with a settings file of its own, keeping what is printed
    void Open(string scene)
    {
        PlayerPrefs.path = Path.GetTempFileName();
        Engine.quit = false;
        Console.SetOut(output);
        Scenes.Register();
        Engine.Load(scene);
        Engine.Frame();
    }

    // From the menu, START, then the first tap
    void StartGame()
    {
        Open("MMenu");
        Press("START");
        Engine.Frame(middle);
    }

    // Taps the middle of the button with that text, as drawn in the last frame
    static void Press(string text)
    {
        Rect button = GUI.drawn.First(drawn => drawn.kind == "Button" && drawn.text == text).position;
        Engine.Frame(new Vector3(button.x + button.width / 2, button.y + button.height / 2, 0));
    }

    static bool Drawn(string text)
    {
        return GUI.drawn.Any(drawn => drawn.text == text);
    }

    static GameObject[] FindAll(string name)
    {
        return Engine.objects.Where(item => item.name == name).ToArray();
    }

    static Vector3 Position(string name)
    {
        return FindAll(name)[0].transform.position;
    }

    static string Colour(GameObject item)
    {
        return item.GetComponent<Renderer>().material.mainTexture.name;
    }

    // Runs frames until the condition holds, for at most the given seconds
    static void RunUntil(Func<bool> condition, float seconds = 10)
    {
        bool done;
        for (int i = 0; !(done = condition()) && i < seconds / Time.deltaTime; i++)
        {
            Engine.Frame();
        }
        Assert.True(done);
    }

    // Taps when the ball is in front of a block of its colour, or only of another colour
    static void TapIntoRow(bool match)
    {
        GameObject ball = FindAll("Ball")[0];
        RunUntil(() => FindAll("Block").Any(block => Math.Abs(block.transform.position.x - ball.transform.position.x) < 0.2f && (Colour(block) == Colour(ball)) == match));
        Engine.Frame(middle);
    }

    [Fact]
    public void MenuDrawsItsItemsAndStartOpensTheGame()
    {
        Open("MMenu");
        Assert.True(Drawn("Match Maker") && Drawn("START") && Drawn("") && Drawn("HOW TO?"));
        Press("START");
        Assert.Equal("Game", Engine.scene);
    }

    [Fact]
    public void SoundButtonSwapsIconsIsStoredAndSilencesTheGame()
    {
        // Off, then on again
        Open("MMenu");
        Press("");
        Assert.False(FindAll("SoundOn")[0].activeSelf);
        Assert.True(FindAll("SoundOff")[0].activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("sound", 1));
        Press("");
        Assert.True(FindAll("SoundOn")[0].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("sound", 0));

        // Off: the next menu reads it, and the game's taps and bounces play nothing
        Press("");
        Engine.Load("MMenu");
        Engine.Frame();
        Assert.True(FindAll("SoundOff")[0].activeSelf);
        Assert.False(FindAll("SoundOn")[0].activeSelf);
        Press("START");
        Engine.Frame(middle);
        Engine.Frame(middle);
        Engine.Run(2);
        Assert.DoesNotContain("sound", output.ToString());
    }

    [Fact]
    public void HowToShowsTheInstructionsUntilAnyTap()
    {
        Open("MMenu");
        Press("HOW TO?");
        Assert.Contains(GUI.drawn, drawn => drawn.kind == "Box" && drawn.text.Contains("TAP ANYWHERE TO CONTINUE"));
        Engine.Frame(middle);
        Assert.DoesNotContain(GUI.drawn, drawn => drawn.kind == "Box");
    }

    [Fact]
    public void EscapeQuitsEachScene()
    {
        foreach (string scene in new[] { "MMenu", "Game", "Restarto" })
        {
            Open(scene);
            Assert.False(Engine.quit);
            Engine.Frame(null, true);
            Assert.True(Engine.quit);
        }
    }

    [Fact]
    public void MenuBallTurnsAtEachStopperAndTakesRandomColours()
    {
        Open("MMenu");
        GameObject ball = FindAll("Ball")[0];
        float left = 0;
        float right = 0;
        HashSet<string> seen = new HashSet<string>();
        for (int i = 0; i < 400; i++)
        {
            Engine.Frame();
            left = Math.Min(left, ball.transform.position.x);
            right = Math.Max(right, ball.transform.position.x);
            seen.Add(Colour(ball));
        }
        Assert.InRange(left, -1.8f, -1.5f);
        Assert.InRange(right, 2.75f, 3.05f);
        Assert.True(seen.Count > 1 && seen.IsSubsetOf(colours));
    }

    [Fact]
    public void CubesFallAndGoBackUpWhileBackgroundAndStoppersSpin()
    {
        Open("MMenu");
        GameObject cube = FindAll("Cube")[0];
        float y = cube.transform.position.y;
        RunUntil(() =>
        {
            bool up = cube.transform.position.y > y;
            y = cube.transform.position.y;
            return up;
        }, 15);
        Assert.Contains(y, new[] { 13f, 14f, 15f });
        Assert.InRange(cube.transform.position.x, -13, 12);
        Assert.Equal(Math.Round(cube.transform.position.x), cube.transform.position.x);
        Assert.True(cube.transform.eulerAngles.z > 0);
        Assert.True(FindAll("Background")[0].transform.eulerAngles.z > 0);
        Assert.True(FindAll("Stopper")[0].transform.eulerAngles.x < 0);
    }

    [Fact]
    public void FirstTapStartsThenEachTapStepsBallCameraAndScore()
    {
        StartGame();
        Assert.True(BallMov.gamestarto);
        Assert.Equal(0, Position("Ball").z);
        Assert.Equal(-6, Position("Camera").z);
        Assert.Equal(0, BallMov.score);

        // A step: one unit forward, one point, drawn at once
        TapIntoRow(true);
        Assert.Equal(1, Position("Ball").z);
        Assert.Equal(1, BallMov.score);
        Assert.True(Drawn("1"));

        // The sideways speed has risen from 2 to 2.04, and the camera follows
        float x = Position("Ball").x;
        Engine.Frame();
        Assert.Equal(2.04f * Time.deltaTime, Math.Abs(Position("Ball").x - x), 4);
        Engine.Run(0.5f);
        Assert.Equal(-5, Position("Camera").z);

        // Two taps a frame apart: the camera, still on its way after the first, follows both
        Engine.Frame(middle);
        Engine.Frame(middle);
        Engine.Run(0.5f);
        Assert.Equal(3, Position("Ball").z);
        Assert.Equal(-3, Position("Camera").z);
    }

    [Fact]
    public void BallTurnsAtAStopperWithTheBounceSound()
    {
        StartGame();
        float x = 0;
        RunUntil(() =>
        {
            bool back = Position("Ball").x < x;
            x = Position("Ball").x;
            return back;
        }, 3);
        Assert.True(x > 2.2f);
        Assert.Contains("sound bounce", output.ToString());
    }

    [Fact]
    public void TheBlockOfTheBallsColourPassesAndAnotherEndsTheGame()
    {
        StartGame();
        TapIntoRow(true);
        Engine.Run(0.1f);
        Assert.False(BallMov.Game_Over);
        Assert.Equal("Game", Engine.scene);

        StartGame();
        TapIntoRow(false);
        Engine.Frame();
        Assert.Equal("Restarto", Engine.scene);
    }

    [Fact]
    public void StopperSinksOnceLeftAndABallLeftAloneRunsOut()
    {
        StartGame();
        GameObject right = FindAll("Stopper")[1];
        Engine.Run(1.5f);
        Assert.True(right.transform.position.y < 0);
        Assert.Equal(0, FindAll("Stopper")[3].transform.position.y);
        RunUntil(() => Engine.scene == "Restarto");
    }

    [Fact]
    public void PassedRowSinksMovesFourAheadAndIsShuffled()
    {
        StartGame();
        TapIntoRow(true);
        Engine.Run(0.3f);

        // One step past the row, it sinks
        Engine.Frame(middle);
        Engine.Run(0.3f);
        Assert.All(FindAll("Block"), block => Assert.True(block.transform.position.y < 0));

        // Two past, it stands four ahead, shuffled into the slots, and so do the passed stoppers
        Engine.Frame(middle);
        Engine.Run(0.3f);
        Assert.All(FindAll("Block"), block => Assert.Equal(new Vector3(block.transform.position.x, 0, 5), block.transform.position));
        Assert.False(PushF.pushed);
        Assert.Equal(new[] { -1.1f, 0, 1.1f, 2.2f }, FindAll("Block").Select(block => block.transform.position.x).OrderBy(x => x));
        Assert.Equal(new float[] { 4, 4, 5, 5, 2, 2, 3, 3 }, FindAll("Stopper").Select(stopper => stopper.transform.position.z));
    }

    [Fact]
    public void PickupSpinsAddsTwoShowsPlusTwoAndMovesAheadWhenPassed()
    {
        StartGame();
        GameObject pickup = FindAll("Pickup")[0];
        Assert.True(pickup.transform.eulerAngles.z < 0);

        // The ball in the row touches it
        TapIntoRow(true);
        RunUntil(() => BallMov.score == 3, 6);
        Assert.Equal(-1, pickup.transform.position.y);
        Assert.True(Drawn("+2"));
        Assert.Contains("sound pickup", output.ToString());
        Engine.Run(0.6f);
        Assert.False(Drawn("+2"));

        // Two steps on, it is moved four ahead
        Engine.Frame(middle);
        Engine.Run(0.3f);
        Engine.Frame(middle);
        Engine.Run(0.3f);
        Assert.Equal(5, pickup.transform.position.z);
    }

    [Fact]
    public void EndScreenShowsScoreAndBestNeverLoweredWithRestartAndMenu()
    {
        // A run that scores, left to run out
        StartGame();
        TapIntoRow(true);
        RunUntil(() => Engine.scene == "Restarto");
        Engine.Frame();
        int best = BallMov.score;
        Assert.True(best > 0);
        Assert.True(Drawn("GAME OVER"));
        Assert.True(Drawn("Score:" + best + "\n \n HighScore:" + best));
        Assert.Equal(best, PlayerPrefs.GetInt("hs", 0));

        // RESTART, a run of no score, and the best stays
        Press("RESTART");
        Assert.Equal("Game", Engine.scene);
        Engine.Frame(middle);
        RunUntil(() => Engine.scene == "Restarto");
        Engine.Frame();
        Assert.True(Drawn("Score:0\n \n HighScore:" + best));
        Assert.Equal(best, PlayerPrefs.GetInt("hs", 0));
        Press("MENU");
        Assert.Equal("MMenu", Engine.scene);
    }
}
