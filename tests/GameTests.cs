/*
 * Plays each of the three mini-games frame by frame through Host commands. It watches each game's
 * state in the static fields of the matching FinishJudge class and reads its screen through
 * TextOf. WaitWhile runs frames until a condition clears, and Drop puts a prefab on the player so
 * its effect shows one frame later.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameTests : Fixture
{
    private static void WaitWhile(System.Func<bool> running)
    {
        // The cap of 10000 waits keeps a condition that never clears from hanging the test; the
        // asserts that follow then fail instead.
        for (int i = 0; i < 10000 && running(); i++) { Run("wait"); }
    }

    // A coin or a meteor appears where the player is and moves in the next frame.
    private static void Drop(string prefab)
    {
        GameObject obj = (GameObject)Object.Instantiate(Resources.Load(prefab));
        obj.transform.position = GameObject.Find("My").transform.position;
        Run("wait");
    }

    [Fact]
    public void GameICountsDownDashesIntoTheNinjaAndSubmitsTheScore()
    {
        Engine.Open("gamei");
        List<string> shown = new List<string>();
        WaitWhile(() => {
            string text = TextOf("CharParent_CountD");
            // A text is recorded only when it changes, so a text held over many frames counts
            // once, which gives the list asserted below.
            if (shown.Count == 0 || shown[shown.Count - 1] != text) { shown.Add(text); }
            return GameI_FinishJudge.gamef == 0;
        });
        Assert.Equal(new[] { "", "3", "2", "1", "START!", "" }, shown);

        // Each round presses and releases Flap with a frame after each step, for at most 1000
        // rounds while gamef stays 1.
        for (int i = 0; i < 1000 && GameI_FinishJudge.gamef == 1; i++) { Run("press Flap", "wait", "release Flap", "wait"); }
        Assert.Equal("CLEAR!", TextOf("CharParent_CountD"));
        // D4 pads to four digits (42 gives "0042"), which is the form the submit screen is
        // expected to show.
        string score = GameI_FinishJudge.score.ToString("D4");
        Assert.InRange(GameI_FinishJudge.score, 1, 9998);

        Run("wait 360");
        Assert.Equal("submiti", Scene);
        Run("wait");
        Assert.Equal("あなたのスコア : " + score, TextOf("YourScore"));
    }

    [Fact]
    public void GameIICatchesACoinAndEndsWhenTimeIsUp()
    {
        Engine.Open("gameii");
        WaitWhile(() => GameII_FinishJudge.gamef == 0);
        Drop("Prefabs/Money");
        Assert.Equal("001", TextOf("CharParent_Score"));

        WaitWhile(() => GameII_FinishJudge.gamef == 1);
        Assert.Equal("TIME UP!", TextOf("CharParent_CountD"));
        Assert.Equal("00", TextOf("CharParent_Timer"));
        Run("wait 360");
        Assert.Equal("submitii", Scene);
    }

    [Fact]
    public void GameIIIMeteorsCostLivesAndTheLastEndsTheGame()
    {
        Engine.Open("gameiii");
        WaitWhile(() => GameIII_FinishJudge.gamef == 0);
        SpriteRenderer lifeBar = GameObject.Find("Life").GetComponent<SpriteRenderer>();
        Assert.Equal(80f, lifeBar.size.x);

        Drop("Prefabs/Meteo");
        // The full bar is 80 wide and one hit leaves 4 lives at 64, so each life is worth 16; a
        // second drop straight after still leaves 4.
        Assert.Equal(4, GameIII_FinishJudge.life);
        Assert.Equal(64f, lifeBar.size.x);
        Drop("Prefabs/Meteo");
        Assert.Equal(4, GameIII_FinishJudge.life);

        for (int i = 0; i < 10 && GameIII_FinishJudge.gamef == 1; i++) { Run("wait 60"); Drop("Prefabs/Meteo"); }
        Assert.Equal(0, GameIII_FinishJudge.life);
        Assert.Equal("GAME OVER", TextOf("CharParent_CountD"));
        Run("wait 360");
        Assert.Equal("submitiii", Scene);
    }
}
