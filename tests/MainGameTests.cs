/*
 * Drives the game through console-player commands and checks the spin-the-bottle rounds: where the
 * bottle stops, which name turns red or blue, which question list a question comes from, the skull
 * that comes with devilLaugh, and the back dialog that pauses play. The helpers StartGame, Asker
 * and SpinAwayFromTheAsker read the name colours anew each time, so the tests hold whichever
 * player the intro chose. Three tests instead call GetUserMember and GetQuestions directly, for
 * the rate schedule, the draw's edges and sorting by tag. Three tests seed UnityEngine.Random
 * first so their random draws repeat.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainGameTests
{
    // Ann (a woman) and Bob (a man) at the table, the intro over: Ann sits at 0 degrees, Bob at 180.
    static void StartGame(int modeY = 360)
    {
        Play.Start("Eng");
        Play.NewGame(modeY, ("Ann", false), ("Bob", true));
        Play.Do("touch 620 100", "wait 4");
    }

    static GUIText[] Names => new[] { Play.Text("userName0"), Play.Text("userName1") };

    // Who spins next: the player the bottle chose last (red), else the one the intro chose (blue).
    static GUIText Asker => Names.FirstOrDefault(t => t.material.color.Equals(Color.red)) ?? Names.Single(t => t.material.color.Equals(Color.blue));

    /// <summary>Spins the bottle onto the player who isn't asking; returns that player's seat.</summary>
    static int SpinAwayFromTheAsker()
    {
        int seat = Asker.gameObject.name == "userName0" ? 1 : 0;
        // Equality groups left to right: (seat == 1) == (bottle within 90 degrees of 0). If Ann
        // asks, seat is 1, and at angle 30 both sides are true, so the bottle faces her and
        // ToOtherSeat is used.
        bool askerFacesBottle = seat == 1 == (Play.BottleAngle < 90 || Play.BottleAngle > 270);
        Play.Do(askerFacesBottle ? Play.ToOtherSeat : Play.ToSameSeat, "wait 3.5");
        return seat;
    }

    [Fact]
    public void ASpinStopsOnAPlayerWhoGetsAQuestionOfTheirGender()
    {
        StartGame();
        Assert.Equal(Color.green, Names.Single(t => t != Asker).material.color);
        int seat = SpinAwayFromTheAsker();
        // Precision 0 compares after rounding to whole degrees, so 179.6 passes for seat 1.
        Assert.Equal(180 * seat, Play.BottleAngle, 0);
        Assert.Equal(Color.red, Play.Text("userName" + seat).material.color);
        Assert.True(Play.Texture("askTable"));
        Assert.True(Play.Playing("questionComing"));
        UnityScript.Lang.Array questions = seat == 0 ? GetQuestions.questionsWomanAll : GetQuestions.questionsManAll;
        // Question lines carry a four-character tag, so "dwh-Who?".Substring(4) is "Who?".
        Assert.Contains(questions, line => ((string)line).Substring(4) == Play.Text("Question").text);

        float angle = Play.BottleAngle;
        // With the question up the swipe leaves the bottle still; after the touch at 400 180
        // removes it, the same swipe turns the bottle.
        Play.Do("swipe 400 500 40", "wait 0.1");
        Assert.Equal(angle, Play.BottleAngle);
        Play.Do("touch 400 180", "wait 0.1");
        Assert.False(Play.Texture("okButton"));
        Assert.False(GameObject.Find("Question"));
        Play.Do("swipe 400 500 40", "wait 0.1");
        Assert.NotEqual(angle, Play.BottleAngle);
    }

    [Fact]
    public void TheBottleSnapsToTheSeatItPointsAt()
    {
        Play.Start("Eng");
        Play.NewGame(360, ("Ann", false), ("Bob", true), ("Cem", true));
        Play.Do("touch 620 100", "wait 4", "swipe 400 500 40", "wait 3.5");
        Assert.Equal(120, Play.BottleAngle, 0);
        Assert.Equal(Color.red, Play.Text("userName1").material.color);
        Assert.True(Vector3.Distance(GameObject.Find("bottleRota").transform.position, GameObject.Find("1").transform.position) < 1.5f);
    }

    [Fact]
    public void TheBottleChoosingTheAskerBringsNoQuestion()
    {
        StartGame();
        GUIText asker = Asker;
        Play.Do(asker.gameObject.name == "userName0" ? Play.ToSameSeat : Play.ToOtherSeat, "wait 3.5");
        Assert.Equal(Color.red, asker.material.color);
        Assert.False(GameObject.Find("askTable"));
    }

    [Fact]
    public void TheHotModeAsksEasyOrMediumQuestionsFirst()
    {
        UnityEngine.Random.seed = 3;
        StartGame(200);
        for (int round = 0; round < 6; round++)
        {
            SpinAwayFromTheAsker();
            string text = Play.Text("Question").text;
            Assert.DoesNotContain(GetQuestions.questionsManH.Concat(GetQuestions.questionsWomanH), line => ((string)line).Substring(4) == text);
            Play.Do("touch 400 180", "wait 0.1");
        }
    }

    [Fact]
    public void AHardQuestionBringsTheBurningSkull()
    {
        UnityEngine.Random.seed = 7;
        StartGame();
        // Each round first dismisses the last question; the 30-round cap ends the loop if Skull
        // never appears, and the asserts below then fail.
        for (int round = 0; round < 30 && !GameObject.Find("Skull"); round++)
        {
            Play.Do("touch 400 180", "wait 0.1");
            SpinAwayFromTheAsker();
        }
        Assert.True(Play.Playing("devilLaugh"));
        string frame = Play.Texture("Skull").texture.name;
        // 0.2 s is 12 frames of 1/60 s, and the skull's texture must have changed by then.
        Play.Do("wait 0.2");
        Assert.NotEqual(frame, Play.Texture("Skull").texture.name);
        Play.Do("touch 400 180", "wait 0.1");
        Assert.False(GameObject.Find("Skull"));
        Assert.False(Play.Playing("devilLaugh"));
    }

    [Fact]
    public void BackAsksAreYouSureAndPausesTheGame()
    {
        StartGame();
        Play.Do("touch 40 40", "wait 0.1");
        Assert.True(Play.Texture("yesButton"));
        float angle = Play.BottleAngle;
        Play.Do("swipe 400 500 40", "wait 0.1");
        Assert.Equal(angle, Play.BottleAngle);

        Play.Do("touch 460 110", "wait 0.1");
        Assert.False(Play.Texture("yesButton"));
        Play.Do("swipe 400 500 40", "wait 0.1");
        Assert.NotEqual(angle, Play.BottleAngle);

        // The spin settles, its question is dismissed, back is touched again and 330 110 leaves
        // for Menu, which must undo the pause.
        Play.Do("wait 3", "touch 400 180", "touch 40 40", "touch 330 110", "wait 0.1");
        Assert.Equal("Menu", Engine.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Assert.False(GetUserMember.passiveMode);
    }

    /// <summary>Records the rates that setRate hands on.</summary>
    class RecordingGame : GetUserMember
    {
        public readonly List<string> rates = new List<string>();
        public override int arrange_Ranges(int eR, int mR, int hR)
        {
            rates.Add(eR + "/" + mR + "/" + hR);
            return base.arrange_Ranges(eR, mR, hR);
        }
    }

    [Fact]
    public void TheRatesHardenWithTheQuestionCount()
    {
        RecordingGame game = new RecordingGame();
        // Call n stands for the nth question: calls 1 to 19 expect 70/30/0, 20 to 40 expect
        // 40/40/20, 41 to 60 expect 20/40/40 and the 61st 10/30/60.
        for (int question = 1; question <= 61; question++) game.setRate();
        Assert.Equal(Enumerable.Repeat("70/30/0", 19), game.rates.Take(19));
        Assert.Equal(Enumerable.Repeat("40/40/20", 21), game.rates.Skip(19).Take(21));
        Assert.Equal(Enumerable.Repeat("20/40/40", 20), game.rates.Skip(40).Take(20));
        Assert.Equal("10/30/60", game.rates[60]);
    }

    [Fact]
    public void TheDrawIncludesTheUpperEdgeOfEachRate()
    {
        UnityEngine.Random.seed = 1;
        GetUserMember game = new GetUserMember();
        int[] draws = Enumerable.Range(0, 1000).Select(i => game.arrange_Ranges(0, 99, 0)).ToArray();
        Assert.Contains(1, draws);
        Assert.Contains(2, draws);
        Assert.DoesNotContain(3, draws);
    }

    [Fact]
    public void QuestionsAreSortedByTheirTag()
    {
        GetQuestions questions = new GetQuestions();
        StringWriter log = new StringWriter();
        // Output is captured to check that readFile logs nothing and only the untagged line logs;
        // the finally block restores a standard-output writer with AutoFlush for later tests.
        Console.SetOut(log);
        try
        {
            setUpBckGr.language = "Tur";
            questions.readFile();
            Assert.Equal("", log.ToString());
            questions.setQuestions("dwh-Who?");
            questions.setQuestions("no tag");
        }
        finally
        {
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        }
        Assert.Equal("Hatali soru On Eki.", log.ToString().Trim());
        // The dwh tag files the line third in questionsWomanH and also in questionsWomanAll; the
        // counts include what readFile loaded.
        Assert.Equal(3, GetQuestions.questionsWomanH.length);
        Assert.Equal("dwh-Who?", GetQuestions.questionsWomanH[2]);
        Assert.Equal(7, GetQuestions.questionsWomanAll.length);
        Assert.All(new[] { GetQuestions.questionsManE, GetQuestions.questionsManM, GetQuestions.questionsManH }, list => Assert.Equal(2, list.length));
    }
}
