/*
 * Checks the language, menu, about and sound screens, and the font choice for the screen width,
 * through the console player. Most tests begin with Play.Start. The font test calls Player.Start
 * directly with the width under test. The flag tests call Play.Start with no language, so they
 * begin on the language screen with no language set. Assertions read scene names, texture names
 * and colours, static fields and counts of live objects by name.
 */
using UnityEngine;
using Xunit;

public class ScreensTests
{
    /// <summary>
    /// 960 still gets the middle pair and 961 already gets the largest, so the boundary lies
    /// between them.
    /// </summary>
    [Theory]
    [InlineData(480, "nameFont12", "questionFont36")]
    [InlineData(960, "nameFont20", "questionFont48")]
    [InlineData(961, "nameFont28", "questionFont66")]
    public void FontsFollowTheScreenWidth(int width, string name, string question)
    {
        Player.Start(width, 600);
        Play.Do("wait 0.1");
        Assert.Equal(name, setFont.font_Name);
        Assert.Equal(question, setFont.font_Question);
    }

    [Theory]
    [InlineData("Tur", "About/hakkimizda")]
    [InlineData("Eng", "About/about")]
    public void AboutShowsTheImageOfTheLanguage(string language, string image)
    {
        // Play.Start taps this language's flag, and the About image must follow that choice.
        Play.Start(language);
        Play.Do("touch 700 300", "wait 0.1");
        Assert.Equal("About", Engine.loadedLevel);
        Assert.Equal(image, Play.Texture("About").texture.name);
    }

    [Fact]
    public void RevisitingLanguageKeepsOneSoundToggleAndListener()
    {
        Play.Start("Eng");
        // Going back to Language at (30,30) must not leave a second copy of any sound object; each
        // is counted by name among the live objects.
        Play.Do("touch 30 30", "wait 0.1");
        Assert.Equal("Language", Engine.loadedLevel);
        Assert.Equal(1, Play.Count("SoundController"));
        Assert.Equal(1, Play.Count("soundListener"));
        Assert.Equal(1, Play.Count("SoundOn"));
        Assert.Equal(1, Play.Count("SoundOff"));
        // The SoundOff object must be a child of the single SoundController.
        Assert.Equal(GameObject.Find("SoundController"), GameObject.Find("SoundOff").transform.parent.gameObject);
    }

    [Theory]
    [InlineData("touch 300 300", "Tur")]
    [InlineData("touch 500 300", "Eng")]
    public void AFlagLoadsTheMenuInItsLanguage(string tap, string language)
    {
        Play.Start();
        // The first wait lets the language screen come up; (300,300) is the Turkish flag and
        // (500,300) the English one.
        Play.Do("wait 0.1", tap, "wait 0.1");
        Assert.Equal("Menu", Engine.loadedLevel);
        Assert.Equal("Menu/" + language + "/newGame", Play.Texture("newGame").texture.name);
    }

    [Fact]
    public void ATapBesideTheFlagsChangesNothing()
    {
        Play.Start();
        Play.Do("wait 0.1", "touch 100 300", "wait 0.1");
        Assert.Equal("Language", Engine.loadedLevel);
        // A tap outside the flags leaves the language empty, as Play.Start set it.
        Assert.Equal(string.Empty, setUpLanguage.general_Lang);
    }

    [Theory]
    [InlineData("touch 700 420", "Mode")]
    [InlineData("touch 700 300", "About")]
    [InlineData("touch 30 30", "Language")]
    public void MenuButtonsLoadTheirScenes(string tap, string scene)
    {
        Play.Start("Eng");
        Play.Do(tap, "wait 0.1");
        Assert.Equal(scene, Engine.loadedLevel);
    }

    [Fact]
    public void ExitQuits()
    {
        Play.Start("Eng");
        // Exit at (700,180) sets Engine.quit during the tap itself, with no wait.
        Play.Do("touch 700 180");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void APointerOverAMenuButtonLightsItUntilItLeaves()
    {
        Play.Start("Eng");
        // A move only hovers: the button turns full white under the pointer and goes back to half
        // grey at half alpha once the pointer leaves.
        Play.Do("move 700 420");
        Assert.Equal(Color.white, Play.Texture("newGame").color);
        Play.Do("move 300 300");
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), Play.Texture("newGame").color);
    }

    [Fact]
    public void TheSoundIconTogglesTheMusic()
    {
        Play.Start("Eng");
        Assert.True(Play.Playing("menuMusic"));
        // The icon at (760,560) turns sound off. allowSound drops, the menuMusic clone goes,
        // SoundOff is hidden and SoundOn shows the soundOff image. A second tap brings the music
        // back.
        Play.Do("touch 760 560", "wait 0.1");
        Assert.False(clickControl.allowSound);
        Assert.False(Play.Playing("menuMusic"));
        Assert.False(Play.Texture("SoundOff").enabled);
        Assert.Equal("Sound/soundOff", Play.Texture("SoundOn").texture.name);
        Play.Do("touch 760 560", "wait 0.1");
        Assert.True(Play.Playing("menuMusic"));
        Assert.True(Play.Texture("SoundOff").enabled);
    }
}
