using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PartsTests
{
    public PartsTests()
    {
        Environment.SetEnvironmentVariable("NCMB_STORE", Path.Combine(Path.GetTempPath(), "ncmb-" + Guid.NewGuid()));
        Engine.Open("");
    }

    private static int FramesWhile(Func<bool> running)
    {
        int frames = 0;
        while (running() && frames < 1000) { Engine.Frame(); frames++; }
        return frames;
    }

    [Fact]
    public void FadeChangeEndsEachFadeAndClearsItsFlag()
    {
        GameObject fade = new GameObject("Fade");
        SpriteRenderer sr = fade.AddComponent<SpriteRenderer>();
        sr.color = new Color(0f, 0f, 0f, 1f);
        fade.AddComponent<FadeChange>();

        FadeChange.isFadeIn = true;
        Assert.InRange(FramesWhile(() => FadeChange.isFadeIn), 1, 40);
        Assert.Equal(0f, sr.color.a);

        FadeChange.isFadeOut = true;
        Assert.InRange(FramesWhile(() => FadeChange.isFadeOut), 1, 40);
        Assert.Equal(1f, sr.color.a);
    }

    [Fact]
    public void QuickRankingKeepsEachClassHighestFirstAndCountsIt()
    {
        QuickRanking qr = new GameObject("QuickRanking").AddComponent<QuickRanking>();
        qr.rankingClassName = "GameII_Ranking";
        qr.SaveRanking("OTHER", 500, null);
        qr.rankingClassName = "GameI_Ranking";
        qr.SaveRanking("LOW", 12, null);
        qr.SaveRanking("HIGH", 9000, null);
        qr.SaveRanking("MID", 300, null);

        bool fetched = false;
        qr.FetchRanking(() => fetched = true);
        Assert.True(fetched);
        Assert.Equal("1. HIGH 9000\n2. MID 300\n3. LOW 12\n", qr.GetRankingByText());
        qr.FetchPlayerCount(null);
        Assert.Equal(3, qr.PlayerCount);
    }
}
