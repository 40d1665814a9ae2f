/*
 * Controls the three ranking screens and the manual screen, which share this script and branch on
 * the active scene name. Start sets heading text, starts title music only if none is playing, and
 * arms two frame counters. In ranking scenes, Update uses ranklc to point QuickRanking at the
 * matching class, fetch it, and copy its text into the Game_Ranking Text. After that, a click
 * starts a fade-out, then the next ranking scene loads in sequence, ending at the title.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Ranking_ButtonCtrl : MonoBehaviour
{
    private int pbn; //0:おした
    private int pbc; //46->0

    private float scrx, scry, scrz;
    private int ranklc;
    private SoundManager soundM;

    // Use this for initialization
    void Start()
    {
        if (SceneManager.GetActiveScene().name == "rankingi") {
            GameObject.Find("CharParent_SimpleMNC").GetComponent<CharParent>().SetText("GAME-I SCORE RANKING", 1.0f, 1.0f, 1.0f);
        } else if (SceneManager.GetActiveScene().name == "rankingii") {
            GameObject.Find("CharParent_SimpleMNC").GetComponent<CharParent>().SetText("GAME-II SCORE RANKING", 1.0f, 1.0f, 1.0f);
        } else if (SceneManager.GetActiveScene().name == "rankingiii") {
            GameObject.Find("CharParent_SimpleMNC").GetComponent<CharParent>().SetText("GAME-III SCORE RANKING", 1.0f, 1.0f, 1.0f);
        } else {
            GameObject.Find("CharParent_GameINC").GetComponent<CharParent>().SetText("GAME-I", 0.75f, 0.5f, 0.5f);
            GameObject.Find("CharParent_GameIINC").GetComponent<CharParent>().SetText("GAME-II", 0.75f, 0.75f, 0.5f);
            GameObject.Find("CharParent_GameIIINC").GetComponent<CharParent>().SetText("GAME-III", 0.5f, 0.5f, 0.75f);
        }
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        if (!soundM.bgmCheck()) {
            soundM.bgmPlay(0, 0.5f);
        }

        // pbn -1 means not yet clicked. pbc counts down from 46, so the fade starts on the frame
        // after the click.
        pbn = -1;
        pbc = 46;
        // The manual has no ranking, so ranklc 0 skips the fetch steps and accepts clicks at once.
        if (SceneManager.GetActiveScene().name == "manual") {
            ranklc = 0;
        } else {
            // Steps fire at 61 (set class name), 31 (fetch) and 1 (show text), so the text is read
            // 30 frames after the fetch starts. Clicks are ignored until ranklc reaches 0.
            ranklc = 62; //ランキングの更新開始タイミング
        }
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

        if (ranklc > 0) {
            ranklc--;
            if (ranklc == 61) {
                if (SceneManager.GetActiveScene().name == "rankingi") {
                    GameObject.Find("QuickRanking").GetComponent<QuickRanking>().rankingClassName = "GameI_Ranking";
                } else if (SceneManager.GetActiveScene().name == "rankingii") {
                    GameObject.Find("QuickRanking").GetComponent<QuickRanking>().rankingClassName = "GameII_Ranking";
                } else if (SceneManager.GetActiveScene().name == "rankingiii") {
                    GameObject.Find("QuickRanking").GetComponent<QuickRanking>().rankingClassName = "GameIII_Ranking";
                }
            } else if (ranklc == 31) {
                // No completion callback is passed; the result is read back at ranklc 1 instead.
                GameObject.Find("QuickRanking").GetComponent<QuickRanking>().FetchRanking(null);
            } else if (ranklc == 1) {
                GameObject.Find("Game_Ranking").GetComponent<Text>().text = GameObject.Find("QuickRanking").GetComponent<QuickRanking>().GetRankingByText();
            }
        } else if (pbn == -1) { //押したフラグがオフなら
            if (Input.GetMouseButtonDown(0))
            {
                // The first two ranking pages click with sound 1; the last page and the manual use
                // sound 2.
                if (SceneManager.GetActiveScene().name == "rankingi" || SceneManager.GetActiveScene().name == "rankingii") {
                    soundM.sePlay(1, 0.75f);
                }
                else {
                    soundM.sePlay(2, 0.75f);
                }
                pbn = 0; //押す
            }
        }
        else
        {
            pbc--;
            if (pbc == 45) {
                FadeChange.isFadeOut = true;
            } else if (pbc <= 0) {
                // SoundManager is kept across the load, so the music keeps playing. The next
                // ranking scene's bgmCheck then skips restarting it.
                DontDestroyOnLoad(GameObject.Find("SoundManager"));
                if (SceneManager.GetActiveScene().name == "rankingi") {
                    Application.LoadLevel("rankingii");
                } else if (SceneManager.GetActiveScene().name == "rankingii") {
                    Application.LoadLevel("rankingiii");
                } else {
                    // Both rankingiii and the manual return to the title.
                    Application.LoadLevel("title");
                }
            }
        }
    }
}
