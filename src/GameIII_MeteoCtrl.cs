/*
 * Moves one meteor in hundredths of a unit at the velocity it picks in Start from the spawner's
 * current settings. It turns back at ±112, destroys itself past x -232, animates every frame and
 * moves only in phases 1 and 2.
 */
using UnityEngine;

public class GameIII_MeteoCtrl : MonoBehaviour
{
    private float mtx;
    private float mty;
    private float mtvx;
    private float mtvy;
    private int anit;
    public Sprite[] Chr;
    private SpriteRenderer mtSR;

    void Start()
    {
        mtSR = GetComponent<SpriteRenderer>();
        mtx = this.transform.position.x * 100;
        mty = this.transform.position.y * 100;
        // The leftward speed is speedl plus 0 to speedr-1 quarter steps, so speedl 1 with speedr 3
        // gives 1, 1.25 or 1.5 per frame.
        mtvx = -(Random.Range(0, GameIII_MeteoBorn.speedr) * 0.25f + GameIII_MeteoBorn.speedl);
        mtvy = Random.Range(-GameIII_MeteoBorn.speedy, GameIII_MeteoBorn.speedy + 1) * 0.125f;
    }

    void Update()
    {
        anit = (anit + 1) % 8;
        mtSR.sprite = Chr[Mathf.FloorToInt(anit / 4)];

        if (GameIII_FinishJudge.gamef == 1 || GameIII_FinishJudge.gamef == 2)
        {
            //ゲーム開始以降：プレイヤー操作フェーズ・プレイヤー敗北フェーズ

            mtx += mtvx;
            mty += mtvy;
            this.transform.position = new Vector3(mtx / 100, mty / 100, 0f);
            if (mtx < -232)
            {
                Destroy(this.gameObject);
            }
            else if (mty < -112)
            {
                // Abs rather than negation stops the meteor from flipping back and forth while it
                // is still outside the band.
                mtvy = Mathf.Abs(mtvy);
            }
            else if (mty > 112)
            {
                mtvy = -Mathf.Abs(mtvy);
            }
        }
    }
}
