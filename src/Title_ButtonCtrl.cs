using UnityEngine;
using UnityEngine.UI;

public class Title_ButtonCtrl : MonoBehaviour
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
        // The year range ends with the current year from the system clock.
        GameObject.Find("Copyright").GetComponent<Text>().text = "(C) Example Studio 2019-" + System.DateTime.Now.Year.ToString();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        // Avoids restarting music that is still playing when returning here from ranking or the
        // manual.
        if (!soundM.bgmCheck()) {
            soundM.bgmPlay(0, 0.5f);
        }
        // pbn -1 means nothing chosen yet. Any other value both blocks further clicks and names
        // the target scene.
        pbn = -1;
        // 105 frames: the button blinks above 45, the fade-out starts at 45 and the scene loads at
        // 0.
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
                col = Physics2D.OverlapPoint(tp);
                if (col != null)
                {
                    // Each branch keeps the clicked renderer for the blink and records its own
                    // menu index.
                    if (col.gameObject.tag == "Button_GameI")
                    {
                        buttonSR = col.gameObject.GetComponent<SpriteRenderer>();
                        soundM.sePlay(1, 0.75f);
                        pbn = 0; //押す
                    }
                    else if (col.gameObject.tag == "Button_GameII")
                    {
                        buttonSR = col.gameObject.GetComponent<SpriteRenderer>();
                        soundM.sePlay(1, 0.75f);
                        pbn = 1; //押す
                    }
                    else if (col.gameObject.tag == "Button_GameIII")
                    {
                        buttonSR = col.gameObject.GetComponent<SpriteRenderer>();
                        soundM.sePlay(1, 0.75f);
                        pbn = 2; //押す
                    }
                    else if (col.gameObject.tag == "Button_Ranking")
                    {
                        buttonSR = col.gameObject.GetComponent<SpriteRenderer>();
                        soundM.sePlay(1, 0.75f);
                        pbn = 3; //押す
                    }
                    else if (col.gameObject.tag == "Button_Manual")
                    {
                        buttonSR = col.gameObject.GetComponent<SpriteRenderer>();
                        soundM.sePlay(1, 0.75f);
                        pbn = 4; //押す
                    }
                    else if (col.gameObject.tag == "Button_STest")
                    {
                        buttonSR = col.gameObject.GetComponent<SpriteRenderer>();
                        soundM.sePlay(1, 0.75f);
                        pbn = 5; //押す
                    }
                }
            }
        }
        else
        {
            pbc--;
            if (pbc > 45)
            { //5回点滅
                // pbc is decremented first, so the button dims at 104, 94, 84, 74, 64 and 54. It
                // is restored at 99, 89, 79, 69, 59 and 49.
                if ((pbc - 45) % 10 == 9)
                {
                    buttonSR.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
                }
                else if ((pbc - 45) % 10 == 4)
                {
                    buttonSR.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                }
            }
            else if (pbc == 45) {
                FadeChange.isFadeOut = true;
            }
            else if (pbc <= 0)
            {
                // SoundManager is kept across every load, so the next scene finds the same object
                // by name.
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                switch (pbn)
                {
                    case 0:
                        soundM.bgmStop();
                        Application.LoadLevel("gamei");
                        break;
                    case 1:
                        soundM.bgmStop();
                        Application.LoadLevel("gameii");
                        break;
                    case 2:
                        soundM.bgmStop();
                        Application.LoadLevel("gameiii");
                        break;
                    // Ranking and the manual keep the title music playing; their scripts start
                    // music only if none is playing.
                    case 3:
                        Application.LoadLevel("rankingi");
                        break;
                    case 4:
                        Application.LoadLevel("manual");
                        break;
                    case 5:
                        soundM.bgmStop();
                        Application.LoadLevel("stest");
                        break;
                }
            }
        }
    }
}
