/*
 * Handles the OK button on the three score submit screens. Start picks the heading from the scene
 * name and stops music. A click on the Button_OK collider blinks it, fades out and loads the
 * title. pbn stays -1 until that click; after it, input is ignored while pbc counts 105 frames
 * down.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Submit_ButtonCtrl : MonoBehaviour
{
    private int pbn; //0:おした
    private int pbc; //46->0

    private float scrx, scry, scrz;
    private Vector2 tp;
    private Collider2D col;

    private SpriteRenderer buttonSR;
    private SoundManager soundM;

    // Use this for initialization
    void Start()
    {
        // Any scene other than submiti and submitii is treated as the third game's.
        if (SceneManager.GetActiveScene().name == "submiti") {
            GameObject.Find("CharParent_SScoreNC").GetComponent<CharParent>().SetText("GAME-I SCORE SUBMIT", 1.0f, 1.0f, 1.0f);
        } else if (SceneManager.GetActiveScene().name == "submitii") {
            GameObject.Find("CharParent_SScoreNC").GetComponent<CharParent>().SetText("GAME-II SCORE SUBMIT", 1.0f, 1.0f, 1.0f);
        } else {
            GameObject.Find("CharParent_SScoreNC").GetComponent<CharParent>().SetText("GAME-III SCORE SUBMIT", 1.0f, 1.0f, 1.0f);
        }

        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        soundM.bgmStop();
        pbn = -1;
        pbc = 105;
        FadeChange.isFadeIn = true;
    }

    // Update is called once per frame
    void Update()
    {
        scrx = this.transform.position.x;
        scry = this.transform.position.y;
        scrz = this.transform.position.z;

        scrx -= 0.04f; //画面スクロール
        if (scrx < -0.16f) { scrx = 0.16f; }
        this.transform.position = new Vector3(scrx, scry, 0);

        if (pbn == -1)
        { //押したフラグがオフなら
            if (Input.GetMouseButtonDown(0))
            {
                tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // OverlapPoint returns null over empty space, so those clicks are ignored.
                col = Physics2D.OverlapPoint(tp);
                if (col != null)
                {
                    if (col.gameObject.tag == "Button_OK")
                    {
                        // The clicked renderer is kept so the blink below can recolor it.
                        buttonSR = col.gameObject.GetComponent<SpriteRenderer>();
                        soundM.sePlay(2, 0.75f);
                        pbn = 0; //押す
                    }
                }
            }
        }
        else {
            pbc--;
            if (pbc > 45) { //5回点滅
                // Alternates grey and white every five frames from pbc 104 to 49 before the fade
                // starts.
                if ((pbc - 45) % 10 == 9) {
                    buttonSR.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
                } else if ((pbc - 45) % 10 == 4) {
                    buttonSR.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                }
            } else if (pbc == 45) {
                FadeChange.isFadeOut = true;
            } else if (pbc <= 0) {
                soundM.bgmStop();
                // SoundManager survives the load, so the title scene reuses the same object.
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                Application.LoadLevel("title");
            }
        }
    }
}
