/*
 * Spawns meteors at the right edge while gamef is 1 and holds the static speed settings that each
 * new meteor reads in its Start. The settings are retuned as the score grows.
 */
using UnityEngine;

public class GameIII_MeteoBorn : MonoBehaviour
{
    public static float speedl;
    public static int speedr;
    public static int speedy;
    public static int waitt;
    public static int mnt;

    void Start()
    {
        speedl = 1.5f;
        speedr = 1;
        speedy = 0;
        waitt = 50;
        mnt = 0;
    }

    void Update()
    {
        if (GameIII_FinishJudge.gamef == 1)
        {
            mnt++;
            if (mnt >= waitt)
            {
                GameObject tmpo = Resources.Load("Prefabs/Meteo") as GameObject;
                GameObject obj = (GameObject)Instantiate(tmpo);
                obj.transform.parent = this.transform;
                // Integer Random.Range excludes 113, so y runs from -1.12 to 1.12.
                obj.transform.position = new Vector3(2.16f, Random.Range(-112, 113) / 100f, 0f);
                mnt = 0;
            }

            // The score rises by one per frame, so this runs on multiples of 300. At score 1800
            // the integer divisions give speedl 0.75, speedr 5, speedy 1 and waitt 42.
            if (GameIII_FinishJudge.score % 300 == 0)
            {
                speedl = Mathf.Max(0.25f, 1f - Mathf.Floor(GameIII_FinishJudge.score / 1200) * 0.25f);
                speedr = Mathf.Min((Mathf.FloorToInt(GameIII_FinishJudge.score / 600) + Mathf.FloorToInt(GameIII_FinishJudge.score / 1200)) + 1, 40);
                speedy = Mathf.Min(Mathf.FloorToInt(GameIII_FinishJudge.score / 1800), 16);
                waitt = Mathf.Max(10, 45 - Mathf.FloorToInt(GameIII_FinishJudge.score / 600));
            }
        }
    }
}
