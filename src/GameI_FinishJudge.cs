/*
 * Runs the first game's flow on the scrolling background: a countdown, the play phase and the exit
 * to the submit scene. The phase is tracked by the static gamef: 0 is the countdown, 1 is play and
 * 2 is finished. GameI_MyCtrl also reads gamef and sets it. score starts high and drops by one
 * each frame of play, so a faster finish keeps more points. cdown is the frame timer for both the
 * countdown and the ending.
 */
using UnityEngine;

public class GameI_FinishJudge : MonoBehaviour
{
    static public int gamef;
    static public int score;
    static public int cdown;

    private int nianit;
    private float scrx, scry, scrz;

    public Sprite[] ninjaChr;
    private SpriteRenderer ninjaSR;
    private CharParent scoreCP;
    private SoundManager soundM;

    // Use this for initialization
    void Start()
    {
        GameObject.Find("CharParent_ScoreNC").GetComponent<CharParent>().SetText("SCORE:", 1.0f, 1.0f, 1.0f);
        ninjaSR = GameObject.Find("Ninja").GetComponent<SpriteRenderer>();
        scoreCP = GameObject.Find("CharParent_Score").GetComponent<CharParent>();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        // Score begins at its four-digit maximum and only falls from here.
        score = 9999;
        scoreCP.SetText(score.ToString("D4"), 1.0f, 1.0f, 1.0f);
        gamef = 0;
        // 240 frames of countdown after the fade-in: 3, 2, 1 and START! appear at 160, 120, 80 and
        // 40 frames left, and play begins at 0.
        cdown = 240;

        FadeChange.isFadeIn = true;
    }

    // Update is called once per frame
    void Update()
    {
        scrx = this.transform.position.x;
        scry = this.transform.position.y;
        scrz = this.transform.position.z;

        scrx -= 0.04f; //画面スクロール
        // Moves left 0.04 a frame and jumps from below -0.16 back to 0.16, so the offset cycles
        // inside a 0.32-wide band.
        if (scrx < -0.16f) { scrx = 0.16f; }
        this.transform.position = new Vector3(scrx, scry, 0);

        if (gamef == 2) {
            ninjaSR.sprite = ninjaChr[2];
        } else {
            // nianit cycles 0..7, and integer division by 4 alternates ninjaChr[0] and ninjaChr[1]
            // every four frames.
            nianit = (nianit + 1) % 8;
            ninjaSR.sprite = ninjaChr[Mathf.FloorToInt(nianit / 4)];
        }

        if (gamef == 0) {
            // The countdown does not advance while FadeChange.isFadeIn, set in Start, is still
            // true.
            if (!FadeChange.isFadeIn) {
                cdown--;
                if (cdown == 160) {
                    soundM.sePlay(0, 0.75f);
                    GameObject.Find("CharParent_CountD").transform.position = new Vector3(0.0f, 0.0f, 0);
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("3", 0.0f, 0.75f, 0.75f);
                }
                else if (cdown == 120) {
                    soundM.sePlay(0, 0.75f);
                    GameObject.Find("CharParent_CountD").transform.position = new Vector3(0.0f, 0.0f, 0);
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("2", 0.0f, 0.75f, 0.75f);
                }
                else if (cdown == 80) {
                    soundM.sePlay(0, 0.75f);
                    GameObject.Find("CharParent_CountD").transform.position = new Vector3(0.0f, 0.0f, 0);
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("1", 0.0f, 0.75f, 0.75f);
                }
                else if (cdown == 40) {
                    soundM.sePlay(1, 0.75f);
                    GameObject.Find("CharParent_CountD").transform.position = new Vector3(-0.4f, 0.0f, 0);
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("START!", 0.0f, 0.75f, 0.75f);
                }
                else if (cdown <= 0) {
                    // At zero the countdown text is cleared and game music starts. Play begins,
                    // and cdown is pinned to 0 until the ending sets it again.
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().ClrText();
                    soundM.bgmPlay(1, 0.5f);
                    gamef = 1;
                    cdown = 0;
                }
            }
        } else if (gamef == 1) {
            // Floors at 0, so a long play never goes negative and the D4 text stays four digits.
            score = Mathf.Max(0, score - 1);
            scoreCP.SetText(score.ToString("D4"), 1.0f, 1.0f, 1.0f);
        } else {
            // Finished phase: GameI_MyCtrl sets cdown to 360, the fade-out starts at 45 frames
            // left, and the submit scene loads at 0.
            cdown--;
            if (cdown == 45) {
                FadeChange.isFadeOut = true;
            } else if (cdown <= 0) {
                Application.LoadLevel("submiti");
            }
        }
    }
}
