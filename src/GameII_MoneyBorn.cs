/*
 * Spawns coins at the right edge every waitt frames while gamef is 1 and holds the static speed
 * that each coin copies in its Start. As the timer passes fixed values it raises speed and lowers
 * waitt, so only coins spawned after a step move faster.
 */
using UnityEngine;

public class GameII_MoneyBorn : MonoBehaviour
{
    public static float speed;
    public static int waitt;
    public static int mnt;

    void Start()
    {
        speed = 1f;
        waitt = 30;
        mnt = 0;
    }

    void Update()
    {
        if (GameII_FinishJudge.gamef == 1)
        {
            // ゲーム開始以降：プレイヤー操作フェーズ

            mnt++;
            if (mnt >= waitt)
            {
                GameObject tmpo = Resources.Load("Prefabs/Money") as GameObject;
                GameObject obj = (GameObject)Instantiate(tmpo);
                obj.transform.parent = this.transform;
                // Integer Random.Range excludes 113, so y runs from -1.12 to 1.12.
                obj.transform.position = new Vector3(2.16f, Random.Range(-112, 113) / 100f, 0);
                mnt = 0;
            }

            // Exact matches work because timer drops by one each frame. The steps come every 600
            // frames, from 1.25 and 24 at 600 frames in, to 3 and 10 with 600 frames left.
            if (GameII_FinishJudge.timer == 4800)
            {
                speed = 1.25f;
                waitt = 24;
            }
            else if (GameII_FinishJudge.timer == 4200)
            {
                speed = 1.5f;
                waitt = 20;
            }
            else if (GameII_FinishJudge.timer == 3600)
            {
                speed = 1.75f;
                waitt = 17;
            }
            else if (GameII_FinishJudge.timer == 3000)
            {
                speed = 2f;
                waitt = 15;
            }
            else if (GameII_FinishJudge.timer == 2400)
            {
                speed = 2.25f;
                waitt = 13;
            }
            else if (GameII_FinishJudge.timer == 1800)
            {
                speed = 2.5f;
                waitt = 12;
            }
            else if (GameII_FinishJudge.timer == 1200)
            {
                speed = 2.75f;
                waitt = 11;
            }
            else if (GameII_FinishJudge.timer == 600)
            {
                speed = 3f;
                waitt = 10;
            }
        }
    }
}
