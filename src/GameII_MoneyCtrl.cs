/*
 * Moves one coin left in hundredths of a unit at the spawner speed read when it starts, and shows
 * each of two sprites for four frames. It moves only in phases 1 and 2 and destroys itself once x
 * passes -216.
 */
using UnityEngine;

public class GameII_MoneyCtrl : MonoBehaviour
{
    private float mnx;
    private float mny;
    private float mnvx;
    private int anit;
    public Sprite[] Chr;
    private SpriteRenderer mnSR;

    void Start()
    {
        mnSR = GetComponent<SpriteRenderer>();
        mnx = this.transform.position.x * 100;
        mny = this.transform.position.y * 100;
        mnvx = -GameII_MoneyBorn.speed;
    }

    void Update()
    {
        anit = (anit + 1) % 8;
        mnSR.sprite = Chr[Mathf.FloorToInt(anit / 4)];

        if (GameII_FinishJudge.gamef == 1 || GameII_FinishJudge.gamef == 2)
        {
            //ゲーム開始以降：プレイヤー操作フェーズ・得点精算後フェーズ

            mnx += mnvx;
            this.transform.position = new Vector3(mnx / 100, mny / 100, 0f);
            if (mnx < -216)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
