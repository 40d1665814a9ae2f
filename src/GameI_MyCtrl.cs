/*
 * Moves the first game's player horizontally. During play, a constant deceleration pulls it left,
 * and each Flap press resets its speed to full rightward. Touching the Ninja-tagged object ends
 * the game: it shows CLEAR!, spawns a clash effect and sets GameI_FinishJudge.gamef to 2 and cdown
 * to 360. The judge uses cdown to time the fade and the scene change.
 */
using UnityEngine;

public class GameI_MyCtrl : MonoBehaviour
{
    public static float myx;
    public static float myvx;

    public Sprite[] Chr;
    private SpriteRenderer mySR;
    private SoundManager soundM;

    // Use this for initialization
    void Start()
    {
        mySR = GetComponent<SpriteRenderer>();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        myx = transform.position.x * 100.0f;
        myvx = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        if (GameI_FinishJudge.gamef == 2) {
            mySR.sprite = Chr[2];

        } else {
            // The sprite is chosen before movement. After a press, the next three frames see
            // speeds 0.5, 0.4375 and 0.375, so Chr[1] shows for those three frames.
            if (myvx >= 0.375f) {
                mySR.sprite = Chr[1];
            } else {
                mySR.sprite = Chr[0];
            }
        }

        if (GameI_FinishJudge.gamef == 1) {
            // Speed falls 0.0625 a frame to a floor of -0.5. A press is applied after the decay,
            // so every press starts at exactly 0.5.
            myvx = Mathf.Max(-0.5f, myvx - 0.0625f);
            if (Input.GetButtonDown("Flap")) {
                myvx = 0.5f;
            }
            // Only the left edge is clamped, at -1.2 world units.
            myx = Mathf.Max(-120.0f, myx + myvx);
            transform.position = new Vector3(myx / 100.0f, 0.0f, 0);

        } else if (GameI_FinishJudge.gamef == 2) {
            transform.position = new Vector3(transform.position.x, transform.position.y - 0.03f, 0.0f);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (GameI_FinishJudge.gamef == 1 && col.gameObject.tag == "Ninja")
        {
            GameObject.Find("CharParent_CountD").transform.position = new Vector3(-0.4f, 0.24f, 0);
            GameObject.Find("CharParent_CountD").GetComponent<CharParent>().SetText("CLEAR!", 0.75f, 0.75f, 0.0f);
            soundM.bgmPlay(4, 0.5f);
            soundM.sePlay(3, 0.75f);
            // Loads the Clash prefab from Resources and places a copy at x 0.96.
            GameObject obj = Resources.Load("Prefabs/Clash") as GameObject;
            GameObject clashObj = Instantiate(obj) as GameObject;
            clashObj.transform.position = new Vector3(0.96f, 0.0f, 0);
            GameI_FinishJudge.gamef = 2;
            GameI_FinishJudge.cdown = 360;
        }
    }
}
