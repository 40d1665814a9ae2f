/*
 * Controls the player sprite in the second game, driven by the static GameII_FinishJudge.gamef.
 * While gamef is 1, holding Flap accelerates the sprite upward and releasing it lets it sink
 * within a clamped band. Touching a Money-tagged object adds a point. When gamef is 2 the sprite
 * switches to a fixed frame and drifts down. The public static myy holds the y position scaled by
 * 100.
 */
using UnityEngine;

public class GameII_MyCtrl : MonoBehaviour
{
    public static float myy;
    public static float myvy;

    private int anit;
    public Sprite[] Chr;
    private SpriteRenderer mySR;
    private GameII_FinishJudge bgFJ;
    private SoundManager soundM;

    // Use this for initialization
    void Start()
    {
        mySR = GetComponent<SpriteRenderer>();
        bgFJ = GameObject.Find("backg").GetComponent<GameII_FinishJudge>();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        myy = transform.position.y * 100.0f;
        myvy = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        if (GameII_FinishJudge.gamef == 2) {
            mySR.sprite = Chr[4];
        } else {
            if (Input.GetButton("Flap")) {
                // Counts 0..11 while Flap is held and resets to 0 on release. Integer division by
                // 3 picks Chr[0]..Chr[3] for three frames each; for example, anit 7 gives Chr[2].
                anit = (anit + 1) % 12;
            } else {
                anit = 0;
            }
            mySR.sprite = Chr[Mathf.FloorToInt(anit / 3)];
        }

        if (GameII_FinishJudge.gamef == 1) {
            if (Input.GetButton("Flap")) {
                myvy = Mathf.Min(2.0f, myvy + 0.1f);
            } else {
                myvy = Mathf.Max(-2.0f, myvy - 0.1f);
            }
            // Velocity moves by 0.1 a frame toward ±2. y is clamped to -112..112, which is
            // -1.12..1.12 world units after the /100 below.
            myy = Mathf.Min(Mathf.Max(-112.0f, myy + myvy), 112.0f);
            transform.position = new Vector3(-1.52f, myy / 100.0f, 0.0f);
        }
        else if (GameII_FinishJudge.gamef == 2) {
            transform.position = new Vector3(transform.position.x, transform.position.y - 0.03f, 0.0f);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // Coins count only during play, and each one is destroyed after it is counted.
        if (GameII_FinishJudge.gamef == 1 && col.gameObject.tag == "Money")
        {
            soundM.sePlay(4, 0.75f);
            GameII_FinishJudge.score++;
            bgFJ.DrawScore(GameII_FinishJudge.score);
            Destroy(col.gameObject);
        }
    }
}
