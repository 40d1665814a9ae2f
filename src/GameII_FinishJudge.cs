/*
 * Runs the coin game's phases through the static gamef, which the coin spawner and the coins read.
 * Phase 0 waits for the fade-in and counts down, phase 1 runs the timer to zero, and any other
 * value waits out cdown, fades and loads the submit scene. timer counts frames and drives the
 * spawner's speed steps. score is only reset here and is drawn through the public DrawScore.
 */
using UnityEngine;

public class GameII_FinishJudge : MonoBehaviour
{
    //ゲームフェーズ

    public static int gamef;
    public static int score;
    public static int timer;
    public static int cdown;
    private float scrx;
    private float scry;
    private float scrz;
    private CharParent scoreCP;
    private CharParent timerCP;
    private SoundManager soundM;

    void Start()
    {
        GameObject.Find("CharParent_ScoreNC").GetComponent<CharParent>().SetText("SCORE:", 1.0f, 1.0f, 1.0f);
        GameObject.Find("CharParent_TimerNC").GetComponent<CharParent>().SetText("TIME:", 1.0f, 1.0f, 1.0f);
        scoreCP = GameObject.Find("CharParent_Score").GetComponent<CharParent>();
        timerCP = GameObject.Find("CharParent_Timer").GetComponent<CharParent>();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        score = 0;
        DrawScore(score);

        // 180 × 30 is 5400 frames, and the display divides by 60 rounding up, so it starts at 90.
        timer = 180 * 30;
        timerCP.SetText(((timer + 59) / 60).ToString("D2"), 1.0f, 1.0f, 1.0f);

        gamef = 0;
        cdown = 240;
        FadeChange.isFadeIn = true;
    }

    void Update()
    {
        scrx = this.transform.position.x;
        scry = this.transform.position.y;
        scrz = this.transform.position.z;
        // This is the same 0.32-unit scroll loop as in the meteor game.
        scrx -= 0.04f;
        if (scrx < -0.16f)
        {
            scrx = 0.16f;
        }
        this.transform.position = new Vector3(scrx, scry, 0);

        if (gamef == 0)
        {
            //ゲーム開始待ちフェーズ

            if (FadeChange.isFadeIn == false)
            {
                // The countdown matches the meteor game: the numbers appear 80, 120 and 160 frames
                // after the fade-in ends, START! at 200, and play begins at 240.
                cdown--;
                if (cdown == 160)
                {
                    soundM.sePlay(0, 0.75f);
                    GameObject.Find("CharParent_CountD").transform.position = new Vector3(0f, 0f, 0f);
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("3", 0f, 0.75f, 0.75f);
                }
                else if (cdown == 120)
                {
                    soundM.sePlay(0, 0.75f);
                    GameObject.Find("CharParent_CountD").transform.position = new Vector3(0f, 0f, 0f);
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("2", 0f, 0.75f, 0.75f);
                }
                else if (cdown == 80)
                {
                    soundM.sePlay(0, 0.75f);
                    GameObject.Find("CharParent_CountD").transform.position = new Vector3(0f, 0f, 0f);
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("1", 0f, 0.75f, 0.75f);
                }
                else if (cdown == 40)
                {
                    soundM.sePlay(1, 0.75f);
                    GameObject.Find("CharParent_CountD").transform.position = new Vector3(-0.4f, 0f, 0f);
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("START!", 0f, 0.75f, 0.75f);
                }
                else if (cdown <= 0)
                {
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().ClrText();
                    soundM.bgmPlay(2, 0.5f);
                    gamef = 1;
                    cdown = 0;
                }
            }
        }
        else if (gamef == 1)
        {
            //プレイヤー操作フェーズ

            timer--;
            // Adding 59 rounds up, so timer 61 shows 02 and timer 1 shows 01, and 00 appears only
            // when time is up.
            timerCP.SetText(((timer + 59) / 60).ToString("D2"), 1.0f, 1.0f, 1.0f);
            // gamef changes inside this branch, so TIME UP and its sounds fire once.
            if (timer <= 0)
            {
                GameObject.Find("CharParent_CountD").transform.position = new Vector3(-0.56f, 0.32f, 0f);
                GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("TIME UP!", 0f, 0.75f, 0.75f);
                soundM.bgmPlay(4, 0.5f);
                soundM.sePlay(5, 0.75f);
                gamef = 2;
                cdown = 360;
            }
        }
        else
        {
            //得点精算後フェーズ

            cdown--;
            // The fade-out starts 315 frames into this phase, and the load follows 45 frames
            // later.
            if (cdown == 45)
            {
                FadeChange.isFadeOut = true;
            }
            else if(cdown <= 0)
            {
                Application.LoadLevel("submitii");
            }
        }
    }

    public void DrawScore(int score)
    {
        // D3 pads to three digits, and values above 999 print in full.
        scoreCP.SetText(score.ToString("D3"), 1.0f, 1.0f, 1.0f);
    }
}
