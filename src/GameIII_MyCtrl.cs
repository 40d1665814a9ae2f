/*
 * Drives the player in the meteor game. In phase 1, holding Flap accelerates upward and releasing
 * lets the player fall, with the position clamped to the play area. A meteor hit costs a life and
 * starts 60 frames of mymutd, during which further hits cost nothing. At zero lives it sets the
 * shared phase to 2, shows GAME OVER, and the sprite sinks.
 */
using UnityEngine;

public class GameIII_MyCtrl : MonoBehaviour
{
    public static float myy;
    public static float myvy;
    public static int mymutd;
    private int anit;
    public Sprite[] Chr;
    private SpriteRenderer mySR;
    private GameIII_FinishJudge bgFJ;
    private SoundManager soundM;

    void Start()
    {
        mySR = GetComponent<SpriteRenderer>();
        bgFJ = GameObject.Find("backg").GetComponent<GameIII_FinishJudge>();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();

        // myy is in hundredths of a unit, like the meteors' coordinates.
        myy = this.transform.position.y * 100;
        myvy = 0;
        mymutd = 0;
    }

    void Update()
    {
        if (GameIII_FinishJudge.gamef == 2)
        {
            //ゲーム開始以降：プレイヤー敗北フェーズ

            mySR.sprite = Chr[4];
            mySR.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else
        {
            if (Input.GetButton("Flap"))
            {
                // Twelve steps over four sprites show each sprite for three frames while Flap is
                // held, and releasing shows sprite 0.
                anit = (anit + 1) % 12;
            }
            else
            {
                anit = 0;
            }
            mySR.sprite = Chr[Mathf.FloorToInt(anit / 3)];

            // Half alpha marks the mymutd period after a hit.
            if (mymutd > 0)
            {
                mySR.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
            }
            else
            {
                mySR.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
        }

        if (GameIII_FinishJudge.gamef == 1)
        {
            //ゲーム開始以降：プレイヤー操作フェーズ

            if (Input.GetButton("Flap"))
            {
                // Velocity changes by 0.1 per frame within ±2, so going from full fall to full
                // climb takes 40 frames.
                myvy = Mathf.Min(2f, myvy + 0.1f);
            }
            else
            {
                myvy = Mathf.Max(-2f, myvy - 0.1f);
            }
            // Clamping to ±112 matches the meteors' vertical band, and x stays fixed at -1.52.
            myy = Mathf.Min(Mathf.Max(-112f, myy + myvy), 112f);
            this.transform.position = new Vector3(-1.52f, myy / 100f, 0f);

            if (mymutd > 0)
            {
                mymutd--;
            }
        }
        else if (GameIII_FinishJudge.gamef == 2)
        {
            //ゲーム開始以降：プレイヤー敗北フェーズ

            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - 0.03f, 0);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (GameIII_FinishJudge.gamef == 1 && col.gameObject.tag == "Meteo")
        {
            //ゲーム開始以降：プレイヤー操作フェーズで、衝突判定はメテオだった

            GameObject tmpo = Resources.Load("Prefabs/Clash") as GameObject;
            GameObject obj = (GameObject)Instantiate(tmpo);
            obj.transform.position = new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y, 0f);

            // The clash effect and the meteor's removal happen on every hit; only the loss of a
            // life waits for mymutd to reach zero.
            if (mymutd <= 0)
            {
                soundM.sePlay(6, 0.75f);
                mymutd = 60;
                GameIII_FinishJudge.life--;
                bgFJ.DrawLife(GameIII_FinishJudge.life);
                if (GameIII_FinishJudge.life <= 0)
                {
                    GameObject.Find("CharParent_CountD").transform.position = new Vector3(-0.64f, 0.32f, 0f);
                    GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("GAME OVER", 0.75f, 0f, 0.75f);
                    soundM.bgmPlay(4, 0.5f);
                    soundM.sePlay(7, 0.75f);
                    // FinishJudge's phase-2 countdown then runs from this cdown of 360.
                    GameIII_FinishJudge.gamef = 2;
                    GameIII_FinishJudge.cdown = 360;
                }
            }

            Destroy(col.gameObject);
        }
    }
}
