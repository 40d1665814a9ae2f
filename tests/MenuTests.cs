/*
 * Opens one menu scene per test and drives it with Host commands. Each test checks the texts
 * shown, the lines printed to the captured console output and the scene reached after a set number
 * of frames.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : Fixture
{
    [Fact]
    public void LogoReachesTheTitleAtFrame240()
    {
        Engine.Open("logo");
        // The logo is still showing after 239 frames and the scene changes on the 240th.
        Run("wait 239");
        Assert.Equal("logo", Scene);
        Run("wait");
        Assert.Equal("title", Scene);
    }

    [Fact]
    public void TitleButtonLoadsItsSceneAfterTheBlinkAndTheFade()
    {
        Engine.Open("title");
        Run("wait");
        // The end year comes from the clock, so the expected text is built at run time.
        Assert.Equal("(C) Example Studio 2019-" + DateTime.Now.Year, TextOf("Copyright"));
        Assert.Contains("play bgm01", Output);

        // A bare click, with no button named, leaves the title in place even 200 frames later.
        Run("click", "wait 200");
        Assert.Equal("title", Scene);

        Run("click Button_STest", "wait");
        Assert.Equal(0.5f, GameObject.Find("Button_STest").GetComponent<SpriteRenderer>().color.r);
        // Counting the frame right after the click, this is frame 104: the fade is fully opaque
        // but the scene is unchanged, and it switches on frame 105.
        Run("wait 103");
        Assert.Equal("title", Scene);
        Assert.Equal(1f, GameObject.Find("Fade").GetComponent<SpriteRenderer>().color.a);
        Run("wait");
        Assert.Equal("stest", Scene);
    }

    [Fact]
    public void PrivacyLinkOpensItsAddress()
    {
        Engine.Open("title");
        Run("wait", "click PrivacyLink");
        Assert.Contains("open https://studio.example/unity/privacy", Output);
    }

    [Fact]
    public void SubmitShowsTheScoreSavesItOnceAndReturnsToTheTitle()
    {
        // The submit scene reads the score from this static field, so it is set before the scene
        // opens; the screen shows it padded to five digits.
        GameIII_FinishJudge.score = 4321;
        Engine.Open("submitiii");
        Run("wait");
        Assert.Equal("GAME-III SCORE SUBMIT", TextOf("CharParent_SScoreNC"));
        Assert.Equal("あなたのスコア : 04321", TextOf("YourScore"));

        // Send is clicked twice, yet the fetch below finds a single entry.
        Run("type BOB", "click Button_Send", "click Button_Send");
        QuickRanking qr = GameObject.Find("QuickRanking").GetComponent<QuickRanking>();
        qr.FetchRanking(null);
        Assert.Equal("1. BOB 4321\n", qr.GetRankingByText());

        Run("click Button_OK", "wait 105");
        Assert.Equal("title", Scene);
    }

    [Fact]
    public void RankingBoardsShowTheirOwnEntriesHighestFirstAndMoveOn()
    {
        // Seeds the store directly: the GAME-I board must show only its own two entries, highest
        // first, and not the GameII_Ranking one.
        Save("GameI_Ranking", "LOW", 5);
        Save("GameI_Ranking", "HIGH", 900);
        Save("GameII_Ranking", "COIN", 42);
        Engine.Open("rankingi");
        Run("wait 62");
        Assert.Equal("GAME-I SCORE RANKING", TextOf("CharParent_SimpleMNC"));
        Assert.Equal("1. HIGH 900\n2. LOW 5\n", TextOf("Game_Ranking"));

        Run("click", "wait 46");
        Assert.Equal("rankingii", Scene);
        Run("wait 62");
        Assert.Equal("1. COIN 42\n", TextOf("Game_Ranking"));
        Run("click", "wait 46");
        Assert.Equal("rankingiii", Scene);
        Run("wait 62", "click", "wait 46");
        Assert.Equal("title", Scene);
    }

    [Fact]
    public void ManualShowsItsLabelsAndReturnsToTheTitle()
    {
        Engine.Open("manual");
        Run("wait");
        Assert.Equal("GAME-I", TextOf("CharParent_GameINC"));
        Assert.Equal("GAME-II", TextOf("CharParent_GameIINC"));
        Assert.Equal("GAME-III", TextOf("CharParent_GameIIINC"));
        Run("click", "wait 46");
        Assert.Equal("title", Scene);
    }

    [Fact]
    public void SoundTestTracksWrapAndPlay()
    {
        Engine.Open("stest");
        // Going back from track 00 wraps to 05, and going forward from 05 returns to 00.
        Run("wait", "click Button_BPrev");
        Assert.Equal("05", TextOf("CharParent_BGMTrack"));
        Run("click Button_BPlay", "click Button_BNext");
        Assert.Equal("00", TextOf("CharParent_BGMTrack"));
        Run("click Button_BPlay", "click Button_SPrev");
        Assert.Equal("07", TextOf("CharParent_SETrack"));
        Run("click Button_SPlay", "click Button_SNext");
        Assert.Equal("00", TextOf("CharParent_SETrack"));
        // Playing track 00 stops the BGM that is playing, and SE track 07 plays se08.
        Assert.Contains("play bgm05\nstop bgm05\nplay se08\n", Output);

        Run("click Button_OK", "wait 105");
        Assert.Equal("title", Scene);
    }

    [Fact]
    public void SampleScoreBoardShowsTheRankingAndThePlayerCount()
    {
        Save("GameI_Ranking", "A", 20);
        Save("GameI_Ranking", "B", 10);
        Engine.Open("SampleScoreBoard");
        Run("wait");
        Assert.Equal("1. A 20\n2. B 10\n", TextOf("ScoreBoardText"));
        // The count matches the two saved entries, and the back button changes the scene with no
        // wait.
        Assert.Equal("Total Player Count: 2", TextOf("PlayerCounter"));
        Run("click BackButton");
        Assert.Equal("SampleGame", Scene);
    }
}
