/*
 * Runs the whole program through its entry point with scripted standard input, then checks the
 * status lines and logged messages it prints. Engine state lives in static fields that outlast a
 * run. For that reason each run first resets the quit flag, and two tests go on to inspect or
 * drive the scene that was left behind.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    // Runs the program; returns its output
    static string Play(string commands)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(commands));
        // The quit flag stays set after a quit test; without this reset, the next run's loop would
        // end before reading anything.
        Application.quit = false;
        typeof(PlayGameButton).Assembly.EntryPoint.Invoke(null, new object[] { null });
        return output.ToString();
    }

    [Theory]
    [InlineData("play", "\nMainScene: Player 0 0,")]
    [InlineData("play\nmove 1 -0.5 2", "\nMainScene: Player 2 -1,")]
    [InlineData("play\nenter MessageBox", "Enter\nMainScene: Player 0 0, MessageBox 0 0,")]
    [InlineData("play\nenter MessageBox\nexit MessageBox", "Exit\nMainScene: Player 0 0, MessageBox 0 0 hidden,")]
    [InlineData("play\nmove 1 1 1\nenter Checkpoints\nmove 1 0 1\nenter Hazards", "Hit!\nMainScene: Player 1 1,")]
    [InlineData("play\nenter Bad", "\nBadEnding:")]
    [InlineData("play\nenter Good", "\nGoodEnding:")]
    // Secret resets the saved place; untagged objects save none
    [InlineData("play\nmove 1 1 1\nenter Checkpoints\nenter Secret\nenter MessageBox\nenter Hazards", "Hit!\nMainScene: Player 0 0,")]
    public void CommandPrints(string commands, string expected)
    {
        Assert.Contains(expected, Play(commands));
    }

    [Fact]
    public void QuitLogsAndEndsTheProgram()
    {
        // The quit flag stops the loop before "play" is read, so the menu line is the last output.
        Assert.Equal("Quit!\nMenu: Play 0 0, Quit 0 0\n", Play("quit\nplay"));
    }

    [Fact]
    public void FunShowsTheDeterminersWhoseBoundsHoldIt()
    {
        // Lines[1] is the status after play and lines[2] the status after the one-frame move. The
        // first line, printed before any status, is the fun value.
        string[] lines = Play("play\nmove 0 0 0.02").Split('\n');
        float fun = float.Parse(lines[0]);
        Assert.InRange(fun, 0, 3);
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(fun > i && fun < i + 1, lines[2].Contains($"Fun{i}-{i + 1}"));
        }
        // A value equal to a bound hides both sides
        SceneManager.Load("MainScene");
        GameObject.Find("Player").GetComponent<FunGenerator>().fun = 1;
        SceneManager.Frame(0.02f);
        Assert.DoesNotContain(SceneManager.objects, o => o.activeSelf && o.name.StartsWith("Fun"));
    }

    [Fact]
    public void TeddyCatchesThePlayerAfterItsTimeLimit()
    {
        // 299 s is 14950 frames and 2 s is 100. Lines[2] is the status after the long move, and
        // the next assert reads the scene as left at the end.
        Assert.Contains("Teddy 0 0,", Play("play\nmove 0 1 299\nmove 1 0 2").Split('\n')[2]);
        Assert.Equal(GameObject.Find("Player").transform.position, GameObject.Find("Teddy").transform.position);
    }
}
