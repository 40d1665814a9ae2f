/*
 * The scenes, built in code in place of Unity's scene files: in each, only the objects that the
 * scripts find by name or tag, with the components and field values that they read (what the
 * inspector would hold). Sprites and sound clips are blank placeholders with names. The
 * SoundManager is carried from scene to scene by DontDestroyOnLoad, so a scene adds one only when
 * none is there. SampleGame belongs to the ranking sample and has no scripts here: it is empty.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register fills Resources with the glyph sprites, the chip prefab and three touch prefabs, then
/// gives Engine a builder for each scene name, with several names sharing one builder. Engine.Open
/// runs a builder after it drops the old scene's unkept objects, so a builder only creates objects.
/// The helpers place each object and, where asked, give it a sprite, a tag and a box. Each builder
/// except SampleBoard adds a SoundManager and the black Fade.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Each glyph sprite is named font_N after its index in CharParent's table, because
        // Host.TextOf parses N back out of the name; a table of 40 characters adds font_0 through
        // font_39.
        for (int i = 0; i < Host.Glyphs.Length; i++)
        {
            Resources.Add("Images/font_" + i, new Sprite("font_" + i));
        }
        GameObject chip = new GameObject("CharChip");
        // Resources.Add takes a GameObject out of Engine's live list, so the chip never runs as a
        // scene object; the components added next go on that same registered instance.
        Resources.Add("Prefabs/CharChip", chip);
        chip.AddComponent<SpriteRenderer>();
        chip.AddComponent<CharChip>();
        // The width passed to Prefab sets the collider width, and the height is always Box's 0.24.
        // Sprites("clash", 4) gives the frames clash_0 to clash_3.
        Prefab("Clash", "Untagged", 0.32f).AddComponent<Game_ClashCtrl>().Chr = Sprites("clash", 4);
        Prefab("Money", "Money", 0.16f).AddComponent<GameII_MoneyCtrl>().Chr = Sprites("money", 2);
        Prefab("Meteo", "Meteo", 0.24f).AddComponent<GameIII_MeteoCtrl>().Chr = Sprites("meteo", 2);

        // Each name is the key that Engine.Open looks up, and a name with no builder opens an
        // empty scene.
        Engine.AddScene("logo", Logo);
        Engine.AddScene("title", Title);
        // The three ranking names share one builder, so they build the same objects.
        Engine.AddScene("rankingi", Ranking);
        Engine.AddScene("rankingii", Ranking);
        Engine.AddScene("rankingiii", Ranking);
        Engine.AddScene("gamei", GameI);
        Engine.AddScene("gameii", GameII);
        Engine.AddScene("gameiii", GameIII);
        Engine.AddScene("manual", Manual);
        Engine.AddScene("stest", STest);
        Engine.AddScene("submiti", Submit);
        Engine.AddScene("submitii", Submit);
        Engine.AddScene("submitiii", Submit);
        Engine.AddScene("SampleScoreBoard", SampleBoard);
    }

    private static void Logo()
    {
        Obj("Rogo", 0f, 0f, "logo").AddComponent<RogoTimer>();
        Add<QuickRanking>("QuickRanking", 0f, 0f);
        Fade();
    }

    private static void Title()
    {
        Obj("backg", 0f, 0f, "title").AddComponent<Title_ButtonCtrl>();
        Add<Text>("Copyright", 0f, -1.3f);
        string[] buttons = { "Button_GameI", "Button_GameII", "Button_GameIII", "Button_Ranking", "Button_Manual", "Button_STest" };
        for (int i = 0; i < buttons.Length; i++)
        {
            // The buttons stack 0.32 apart going down from y 0.8, so the sixth, Button_STest, sits
            // at 0.8 − 5 × 0.32 = −0.8. Each box is 0.24 high, which leaves a 0.08 gap between
            // neighbours, so a click falls in at most one box. Each button is tagged with its own
            // name.
            Box(buttons[i], buttons[i], 0f, 0.8f - i * 0.32f, 1.28f);
        }
        // The link is left untagged, and its handler is a component on it rather than a tag.
        Box("PrivacyLink", "Untagged", 1.6f, -1.3f, 0.8f).AddComponent<Title_PrivacyLink>();
        Sound();
        Fade();
    }

    // The player starts at the left edge, where GameI_MyCtrl stops it, and touches the ninja at
    // x 0.96, where GameI_MyCtrl puts the clash.
    private static void GameI()
    {
        Obj("backg", 0f, 0f, "gamei").AddComponent<GameI_FinishJudge>().ninjaChr = Sprites("ninja", 3);
        ScoreAndCount();
        Box("Ninja", "Ninja", 1.28f, 0f, 0.32f);
        // The player's frames are my_0 to my_2, while GameII and GameIII give it five frames.
        Box("My", "Untagged", -1.2f, 0f, 0.32f).AddComponent<GameI_MyCtrl>().Chr = Sprites("my", 3);
        Sound();
        Fade();
    }

    private static void GameII()
    {
        Obj("backg", 0f, 0f, "gameii").AddComponent<GameII_FinishJudge>();
        ScoreAndCount();
        // A CharParent is added bare, with no child chips, so Host.TextOf reads it as empty text
        // until chips are added under it.
        Add<CharParent>("CharParent_TimerNC", 0.8f, 1.3f);
        Add<CharParent>("CharParent_Timer", 1.2f, 1.3f);
        Box("My", "Untagged", -1.52f, 0f, 0.32f).AddComponent<GameII_MyCtrl>().Chr = Sprites("my", 5);
        Add<GameII_MoneyBorn>("MoneyBorn", 0f, 0f);
        Sound();
        Fade();
    }

    private static void GameIII()
    {
        Obj("backg", 0f, 0f, "gameiii").AddComponent<GameIII_FinishJudge>();
        ScoreAndCount();
        // Life is only a sprite, with no component or collider.
        Obj("Life", 0.8f, 1.3f, "life");
        Box("My", "Untagged", -1.52f, 0f, 0.32f).AddComponent<GameIII_MyCtrl>().Chr = Sprites("my", 5);
        Add<GameIII_MeteoBorn>("MeteoBorn", 0f, 0f);
        Sound();
        Fade();
    }

    private static void Ranking()
    {
        Obj("backg", 0f, 0f, "ranking").AddComponent<Ranking_ButtonCtrl>();
        Add<CharParent>("CharParent_SimpleMNC", -1.6f, 1.2f);
        // QuickRanking's Awake sets Instance and fetches at once, so the scene's scripts can read
        // the ranking in their Start.
        Add<QuickRanking>("QuickRanking", 0f, 0f);
        Add<Text>("Game_Ranking", -1.2f, 0.8f);
        Sound();
        Fade();
    }

    private static void Manual()
    {
        // Manual reuses Ranking_ButtonCtrl on its background.
        Obj("backg", 0f, 0f, "manual").AddComponent<Ranking_ButtonCtrl>();
        Add<CharParent>("CharParent_GameINC", -1.6f, 0.8f);
        Add<CharParent>("CharParent_GameIINC", -1.6f, 0f);
        Add<CharParent>("CharParent_GameIIINC", -1.6f, -0.8f);
        Sound();
        Fade();
    }

    private static void STest()
    {
        Obj("backg", 0f, 0f, "stest").AddComponent<STest_ButtonCtrl>();
        Add<CharParent>("CharParent_STestNC", -1.2f, 1.2f);
        Add<CharParent>("CharParent_BGMNC", -1.6f, 0.4f);
        Add<CharParent>("CharParent_BGMTrack", -0.8f, 0.4f);
        Add<CharParent>("CharParent_SENC", -1.6f, -0.4f);
        Add<CharParent>("CharParent_SETrack", -0.8f, -0.4f);
        // The six small buttons are 0.24 wide and 0.4 apart, which leaves a gap of 0.16 between
        // boxes.
        Box("Button_BPrev", "Button_BPrev", 0f, 0.4f, 0.24f);
        Box("Button_BNext", "Button_BNext", 0.4f, 0.4f, 0.24f);
        Box("Button_BPlay", "Button_BPlay", 0.8f, 0.4f, 0.24f);
        Box("Button_SPrev", "Button_SPrev", 0f, -0.4f, 0.24f);
        Box("Button_SNext", "Button_SNext", 0.4f, -0.4f, 0.24f);
        Box("Button_SPlay", "Button_SPlay", 0.8f, -0.4f, 0.24f);
        Box("Button_OK", "Button_OK", 0f, -1.2f, 0.64f);
        Sound();
        Fade();
    }

    private static void Submit()
    {
        Obj("backg", 0f, 0f, "submit").AddComponent<Submit_ButtonCtrl>();
        Add<CharParent>("CharParent_SScoreNC", -1.6f, 1.2f);
        Add<Text>("YourScore", -1.2f, 0.6f);
        Add<InputField>("NameSpace", -1.2f, 0f);
        Add<QuickRanking>("QuickRanking", 0f, 0f);
        GameObject send = Obj("Button_Send", 0.8f, 0f, "button_send");
        // A click on Button_Send runs NSend in Host's UI-event step of the next frame. Because its
        // sprite is set directly and not through Box, it has no tag and no collider.
        send.AddComponent<Button>().onClick = send.AddComponent<Submit_NameSend>().NSend;
        Box("Button_OK", "Button_OK", 0f, -1.2f, 0.64f);
        Sound();
        Fade();
    }

    private static void SampleBoard()
    {
        SampleScoreBoard board = Add<SampleScoreBoard>("SampleScoreBoard", 0f, 0f);
        board.scoreBoardText = Add<Text>("ScoreBoardText", -1.2f, 0.8f);
        board.playerCounter = Add<Text>("PlayerCounter", -1.2f, -0.8f);
        Add<QuickRanking>("QuickRanking", 0f, 0f);
        // BackButton is wired the same way, so its click runs board.BackToMainGame.
        Obj("BackButton", 0f, -1.2f, "button_back").AddComponent<Button>().onClick = board.BackToMainGame;
    }

    private static GameObject Obj(string name, float x, float y, string sprite)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0f);
        // A null sprite leaves the object with no SpriteRenderer at all, which is how Add makes
        // bare holders.
        if (sprite != null) { obj.AddComponent<SpriteRenderer>().sprite = new Sprite(sprite); }
        return obj;
    }

    private static T Add<T>(string name, float x, float y) where T : Component, new()
    {
        return Obj(name, x, y, null).AddComponent<T>();
    }

    // A tagged sprite with a box that a click or a touch finds, 0.24 high.
    private static GameObject Box(string name, string tag, float x, float y, float width)
    {
        // The sprite is the lowercased name, so Button_GameI shows button_gamei.
        GameObject obj = Obj(name, x, y, name.ToLower());
        obj.tag = tag;
        // Collider2D.Holds compares twice the distance with the size, so a width of 1.28 takes
        // points within 0.64 of the centre's x and 0.12 of its y.
        obj.AddComponent<Collider2D>().size = new Vector2(width, 0.24f);
        return obj;
    }

    private static GameObject Prefab(string name, string tag, float width)
    {
        // A prefab is built at the origin and leaves the scene through Resources.Add.
        GameObject obj = Box(name, tag, 0f, 0f, width);
        Resources.Add("Prefabs/" + name, obj);
        return obj;
    }

    private static Sprite[] Sprites(string name, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++) { sprites[i] = new Sprite(name + "_" + i); }
        return sprites;
    }

    private static void ScoreAndCount()
    {
        Add<CharParent>("CharParent_ScoreNC", -2f, 1.3f);
        Add<CharParent>("CharParent_Score", -1.5f, 1.3f);
        // CountD sits at the screen centre, while the score label and value sit at the top left.
        Add<CharParent>("CharParent_CountD", 0f, 0f);
    }

    // The full-screen fade sprite, black until a fade-in.
    private static void Fade()
    {
        GameObject fade = Obj("Fade", 0f, 0f, "fade");
        // The alpha starts at 1, so the scene opens fully black and stays that way until
        // FadeChange.isFadeIn is set; it then clears in 25 steps of 0.04.
        fade.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 1f);
        fade.AddComponent<FadeChange>();
    }

    private static void Sound()
    {
        // A SoundManager found by name here is the one kept from an earlier scene.
        if (GameObject.Find("SoundManager") != null) { return; }
        GameObject obj = new GameObject("SoundManager");
        SoundManager soundM = obj.AddComponent<SoundManager>();
        // The first AudioSource becomes the music source and the second the effects source.
        soundM.bgmSource = obj.AddComponent<AudioSource>();
        soundM.seSource = obj.AddComponent<AudioSource>();
        // Clip names count from 1 with a fixed 0 before the number, so three tracks give bgm01 to
        // bgm03 and a tenth would give bgm010. The array lengths come from SoundManager, since
        // only the elements are set here.
        for (int i = 0; i < soundM.bgmtrack.Length; i++) { soundM.bgmtrack[i] = new AudioClip("bgm0" + (i + 1)); }
        for (int i = 0; i < soundM.setrack.Length; i++) { soundM.setrack[i] = new AudioClip("se0" + (i + 1)); }
    }
}
