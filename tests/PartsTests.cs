/*
 * Tests FadeChange on its own, using a hand-built Fade object and calling Engine frames directly.
 */
using System;
using UnityEngine;
using Xunit;

public class PartsTests : Fixture
{
    private static int FramesWhile(Func<bool> running)
    {
        int frames = 0;
        // Stops after 1000 frames, so a flag that never clears gives a count outside the asserted
        // range.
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
        // Each fade must finish within 40 frames and clear its flag, leaving alpha at exactly 0 or
        // 1.
        Assert.InRange(FramesWhile(() => FadeChange.isFadeIn), 1, 40);
        Assert.Equal(0f, sr.color.a);

        FadeChange.isFadeOut = true;
        Assert.InRange(FramesWhile(() => FadeChange.isFadeOut), 1, 40);
        Assert.Equal(1f, sr.color.a);
    }
}
