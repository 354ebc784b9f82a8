using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each job, played from its scene by the start's commands; what is seen and heard is read from the console.
// One class, so the tests run one after another: the stand-in's state is static.
public class JobTests
{
    readonly StringWriter output = new StringWriter();

    string play(int scene, params string[] commands)
    {
        output.GetStringBuilder().Clear();
        System.Console.SetOut(output);
        Engine.buildScene = Host.build;
        Engine.Load(scene);
        foreach (string command in commands)
            Host.run(command);
        return output.ToString();
    }

    static int count(string text, string line) => text.Split('\n').Count(l => l.Trim() == line);

    [Fact]
    public void titlePlaysCoinThenLoadsMenu()
    {
        Assert.EndsWith("Scene 0 loaded\nTitle plays coin\n", play(0, "wait 2"));
        Assert.EndsWith("Title plays coin\nScene 1 loaded\n", play(0, "wait 4"));
    }

    [Fact]
    public void menuJoystickPlaysOrQuits()
    {
        Assert.Contains("Scene 2 loaded", play(1, "a"));
        Assert.Contains("Game quits", play(1, "b"));
    }

    [Fact]
    public void menuButtonsLoadOrQuit()
    {
        Assert.Contains("Scene 2 loaded", play(1, "click 2"));
        Assert.Contains("Game quits", play(1, "click quit"));
    }

    [Fact]
    public void actionActivatesNearUnfinishedEventOnly()
    {
        Assert.EndsWith("Scene 2 loaded\nMusic plays main\nDenis at 0, 0\n", play(2, "a"));
        string text = play(2, "right 2", "a", "a");
        Assert.Contains("Denis at 10, 0", text);
        Assert.Equal(1, count(text, "Flower turns to (0, 0, 0)"));
    }

    [Fact]
    public void fixingLightKeepsDenisStillThenStopsFlicker()
    {
        string text = play(2, "right 1", "a", "right 1", "wait 1");
        Assert.DoesNotContain("Denis at 10", text);
        Assert.Contains("Light Animator enabled = False\nLight shows fixed", text);
    }

    [Fact]
    public void flowerTurnsUpright() => Assert.Contains("Flower turns to (0, 0, 0)", play(2, "right 2", "a"));

    [Fact]
    public void letterBoxShowsFull() => Assert.Contains("LetterBox shows full", play(2, "right 3", "a"));

    [Fact]
    public void cadaverIsCarriedToGarbageOnlyAfterPickup()
    {
        Assert.EndsWith("Denis at 25, 0\nDenis at 25, 0\n", play(2, "right 5", "a"));
        Assert.Contains("Cadaver shows bag\nGarbage SpriteRenderer enabled = True", play(2, "right 4", "a", "right 1"));
        Assert.Equal(25, Object.FindObjectOfType<PickupCadaverEvent>().transform.position.x);
        Host.run("a");
        Assert.Contains("Cadaver hidden\nGarbage shows closed", output.ToString());
    }

    [Fact]
    public void phoneRingsEachTime() => Assert.Equal(2, count(play(2, "right 6", "a", "a"), "Phone plays ring"));

    [Fact]
    public void thiefIsGoneAfterThreePunches()
    {
        string text = play(2, "right 7", "a", "a", "a", "a");
        Assert.Equal(3, count(text, "Denis punch"));
        Assert.Contains("Thief plays hit3\nThief SpriteRenderer enabled = False", text);
    }

    [Fact]
    public void radioPlaysOnceWhenNear()
    {
        Assert.DoesNotContain("Radio", play(2, "right 12.5"));
        Assert.Equal(1, count(play(2, "right 13", "wait 1"), "Radio plays radio"));
    }

    [Fact]
    public void roomThemeReplacesMainThemeWhileInside()
    {
        string text = play(2, "right 10", "right 2");
        Assert.Contains("Foreground hidden\nMusic pauses main\nMusic plays metal", text);
        Assert.Contains("Music plays main\nMusic pauses metal\nForeground shown", text.Substring(text.IndexOf("metal")));
    }

    [Fact]
    public void mauricePlaysFlute()
    {
        string text = play(2, "right 10", "a");
        Assert.Contains("Maurice doHeadBang = False\nMaurice playFlute = True", text);
        Assert.EndsWith("Music plays flute\nMaurice plays maurice\nDenis at 50, 0\n", text);
    }

    [Fact]
    public void toiletIsUnblockedByPumping()
    {
        Assert.Contains("Hint shown\nDenis at 60, 0\nDenis at 60, 0\nHint hidden\nPumping shown", play(2, "right 12", "a", "wait 1"));
        Host.run("wait 1");
        Assert.EndsWith("Pumping hidden\nDenis at 60, 0\n", output.ToString());
    }

    [Fact]
    public void stairsLeadToTopOfSameNameAndBack()
    {
        string text = play(2, "up", "left 1", "up", "down");
        Assert.Contains("Music plays main\nDenis at 0, 0\n", text);
        Assert.EndsWith("Denis at -5, 5\nDenis at -5, 0\n", text);
    }

    [Fact]
    public void doorOpensWhileDenisIsInIt()
    {
        Assert.EndsWith("Door open = True\nDenis at 40, 0\n", play(2, "right 8"));
        Assert.Contains("Door open = False", play(2, "right 8", "right 1"));
    }
}
