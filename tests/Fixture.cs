using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test gets an empty backend store, the scenes as example/ builds them, no BGM playing, and
// the printed lines in Output.
public abstract class Fixture
{
    private readonly StringWriter output = new StringWriter();

    protected Fixture()
    {
        Environment.SetEnvironmentVariable("NCMB_STORE", Path.Combine(Path.GetTempPath(), "ncmb-" + Guid.NewGuid()));
        Scenes.Register();
        GameObject carried = GameObject.Find("SoundManager");
        if (carried != null) { carried.GetComponent<SoundManager>().bgmStop(); }
        Engine.Open("");
        Console.SetOut(output);
    }

    protected string Output { get { return output.ToString(); } }

    protected static string Scene { get { return SceneManager.GetActiveScene().name; } }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) { Host.Run(line); }
    }

    protected static string TextOf(string name)
    {
        return Host.TextOf(GameObject.Find(name));
    }

    protected static void Save(string rankingClassName, string name, int score)
    {
        QuickRanking qr = new GameObject("Seed").AddComponent<QuickRanking>();
        qr.rankingClassName = rankingClassName;
        qr.SaveRanking(name, score, null);
    }
}
