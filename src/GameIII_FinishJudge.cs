/*
 * Runs the meteor game's phases through the static gamef, which the spawner, the meteors and the
 * player read each frame. Phase 0 waits for the fade-in and counts down, phase 1 adds one point
 * per frame, and any other value waits out cdown, fades and loads the submit scene. The player
 * script sets gamef to 2 and cdown to 360 when lives run out, and it calls DrawLife after each
 * hit.
 */
using UnityEngine;

public class GameIII_FinishJudge : MonoBehaviour
{
    //ゲームフェーズ

    public static int gamef;
    /// <summary>
    /// These fields are static so other scripts can read and change them, and Start resets them
    /// each time the scene loads.
    /// </summary>
    public static int score;
    public static int life;
    public static int cdown;
    private float scrx;
    private float scry;
    private float scrz;
    private CharParent scoreCP;
    private SpriteRenderer lifeSR;
    private SoundManager soundM;

    void Start()
    {
        GameObject.Find("CharParent_ScoreNC").GetComponent<CharParent>().SetText("SCORE:", 1.0f, 1.0f, 1.0f);
        scoreCP = GameObject.Find("CharParent_Score").GetComponent<CharParent>();
        lifeSR = GameObject.Find("Life").GetComponent<SpriteRenderer>();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        score = 0;
        scoreCP.SetText(score.ToString("D5"), 1.0f, 1.0f, 1.0f);

        life = 5;
        DrawLife(life);

        gamef = 0;
        cdown = 240;
        FadeChange.isFadeIn = true;
    }

    void Update()
    {
        scrx = this.transform.position.x;
        scry = this.transform.position.y;
        scrz = this.transform.position.z;
        // The object moves 0.04 left per frame and jumps from below -0.16 back to 0.16, so the
        // scroll repeats every 0.32 units, which is 8 frames.
        scrx -= 0.04f;
        if (scrx < -0.16f)
        {
            scrx = 0.16f;
        }
        this.transform.position = new Vector3(scrx, scry, 0f);

        if (gamef == 0)
        {
            //ゲーム開始待ちフェーズ

            if (FadeChange.isFadeIn == false)
            {
                // cdown starts at 240 and drops only after the fade-in flag clears, so 3, 2, 1 and
                // START! appear 80, 120, 160 and 200 frames later.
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
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("START!", 0.0f, 0.75f, 0.75f);
                }
                else if (cdown <= 0)
                {
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().ClrText();
                    soundM.bgmPlay(3, 0.5f);
                    gamef = 1;
                    cdown = 0;
                }
            }
        }
        else if (gamef == 1)
        {
            //プレイヤー操作フェーズ

            score = Mathf.Min(score + 1, 99999);
            // The score is capped at 99999, so D5 padding always gives five digits.
            scoreCP.SetText(score.ToString("D5"), 1.0f, 1.0f, 1.0f);
        }
        else
        {
            //プレイヤー敗北フェーズ

            cdown--;
            // Counting down from 360, the fade-out starts at 45 and the scene loads 45 frames
            // after that.
            if (cdown == 45)
            {
                FadeChange.isFadeOut = true;
            }
            else if(cdown <= 0)
            {
                Application.LoadLevel("submitiii");
            }
        }
    }

    public void DrawLife(int life)
    {
        // Each life adds 16 to the width, so 5 lives give 80 by 16.
        lifeSR.size = new Vector2(life * 16, 16);
    }
}
