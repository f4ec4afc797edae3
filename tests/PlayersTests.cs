/*
 * Drives the Mode and Users screens through the console player and checks the static game state
 * behind them. Each test calls Play.Start("Eng") to reset the shared statics and get past the
 * language screen, then taps fixed points on the 800x600 screen. The waits let a loaded scene come
 * up before the next tap. Results are read from assignMode.mode, EnterUser's counter and table,
 * the loaded scene name and the GUI objects found by name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayersTests
{
    [Theory]
    [InlineData(360, 2)]
    [InlineData(200, 1)]
    public void AModeButtonSetsTheModeAndLoadsUsers(int y, int mode)
    {
        Play.Start("Eng");
        // These are Play.NewGame's taps with no players: New Game at (700,420), then the mode
        // button at height y.
        Play.Do("touch 700 420", "wait 0.1", "touch 400 " + y, "wait 0.1");
        // The button at y 360 sets mode 2 and the one at 200 sets mode 1, and both open Users.
        Assert.Equal(mode, assignMode.mode);
        Assert.Equal("Users", Engine.loadedLevel);
    }

    [Fact]
    public void TheModeBackgroundShowsBothFramesWithinASecond()
    {
        Play.Start("Eng");
        Play.Do("touch 700 420", "wait 0.1");
        bool first = false, second = false;
        // Ten 0.1 s waits span one second; the flags are ORed, so each frame needs to be enabled
        // at only one sampled moment.
        for (int step = 0; step < 10; step++)
        {
            Play.Do("wait 0.1");
            first |= Play.Texture("okButton1").enabled;
            second |= Play.Texture("okButton2").enabled;
        }
        Assert.Equal("Mode", Engine.loadedLevel);
        Assert.True(first && second);
    }

    [Fact]
    public void AddedPlayersStandInTheListAndTheTable()
    {
        Play.Start("Eng");
        Play.NewGame(360, ("Ann", false), ("Bob", true), ("Cem", true));
        Assert.Equal(3, EnterUser.userCounter);
        // Each player is a row: column 0 holds the name and column 1 a gender code, 2 for the
        // female Ann and 1 for the males.
        Assert.Equal(new[] { "Ann 2", "Bob 1", "Cem 1" }, Enumerable.Range(0, 3).Select(i => EnterUser.USERINFORMATION[i, 0] + " " + EnterUser.USERINFORMATION[i, 1]));
        // Text slots count from zero, so the third player, Cem, shows in nameText2.
        Assert.Equal("Cem", Play.Text("nameText2").text);
        Assert.Equal("Users/female", Play.Texture("genderSymbol0").texture.name);
        Assert.Equal("Users/male", Play.Texture("genderSymbol2").texture.name);
    }

    [Fact]
    public void AddNeedsANameAndAGender()
    {
        Play.Start("Eng");
        Play.NewGame(360);
        // A name with no gender chosen: tapping Add at (680,340) adds nobody.
        Play.Do("type Ann", "touch 680 340");
        Assert.Equal(0, EnterUser.userCounter);
        Play.Do("touch 520 250", "touch 680 340");
        Assert.Equal(1, EnterUser.userCounter);
        // Tapping Add again right after a player was added leaves the count at 1, so the same
        // entry is not added twice.
        Play.Do("touch 680 340");
        Assert.Equal(1, EnterUser.userCounter);
    }

    [Fact]
    public void OkNeedsTwoPlayers()
    {
        Play.Start("Eng");
        Play.NewGame(360, ("Ann", false));
        // With one player, OK at (620,100) keeps the Users scene.
        Play.Do("touch 620 100", "wait 0.1");
        Assert.Equal("Users", Engine.loadedLevel);
        Play.Do("type Bob", "touch 520 250", "touch 680 340", "touch 620 100", "wait 0.1");
        Assert.Equal("MainGame", Engine.loadedLevel);
    }

    [Fact]
    public void TheHighlightMovesToTheChosenGender()
    {
        Play.Start("Eng");
        Play.NewGame(360);
        Play.Do("touch 520 250");
        // The male button is read on its blue channel and the female button on its red one: 0.95
        // when chosen, to three decimals. The male button drops back to 0.5 once female is picked.
        Assert.Equal(0.95f, Play.Texture("male").color.b, 3);
        Play.Do("touch 640 250");
        Assert.Equal(0.95f, Play.Texture("female").color.r, 3);
        Assert.Equal(0.5f, Play.Texture("male").color.b, 3);
    }

    /// <summary>
    /// Each row reaches a different screen (About, Mode, and Users by way of Mode) before Back at
    /// (40,40) must lead to Menu.
    /// </summary>
    [Theory]
    [InlineData("touch 700 300")]
    [InlineData("touch 700 420")]
    [InlineData("touch 700 420", "wait 0.1", "touch 400 360")]
    public void BackLeadsToTheMenu(params string[] toScreen)
    {
        Play.Start("Eng");
        Play.Do(toScreen);
        Play.Do("wait 0.1", "touch 40 40", "wait 0.1");
        Assert.Equal("Menu", Engine.loadedLevel);
    }
}
