/*
 * Sends the player's name and last score to the ranking once. Start selects the ranking class for
 * the active submit scene, fetches it, and shows the score read from that game's static
 * FinishJudge score. NSend saves the InputField text with the same score through QuickRanking.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Submit_NameSend : MonoBehaviour
{
    private bool submitf;
    private string playerName;
    private InputField nameIF;
    private Text yscoreT;
    private QuickRanking rankQR;

    // Use this for initialization
    void Start()
    {
        nameIF = GameObject.Find("NameSpace").GetComponent<InputField>();
        yscoreT = GameObject.Find("YourScore").GetComponent<Text>();
        rankQR = GameObject.Find("QuickRanking").GetComponent<QuickRanking>();
        if (SceneManager.GetActiveScene().name == "submiti") {
            rankQR.rankingClassName = "GameI_Ranking";
            rankQR.FetchRanking(null);
            yscoreT.text = "あなたのスコア : " + GameI_FinishJudge.score.ToString("D4");
        } else if (SceneManager.GetActiveScene().name == "submitii") {
            rankQR.rankingClassName = "GameII_Ranking";
            rankQR.FetchRanking(null);
            // Each game's score uses its own digit width: D4, D3 and D5.
            yscoreT.text = "あなたのスコア : " + GameII_FinishJudge.score.ToString("D3");
        } else {
            rankQR.rankingClassName = "GameIII_Ranking";
            rankQR.FetchRanking(null);
            yscoreT.text = "あなたのスコア : " + GameIII_FinishJudge.score.ToString("D5");
        }
        submitf = false;
    }

    public void NSend()
    {
        // submitf lets only the first call save, so repeated calls add no duplicate entries.
        if (!submitf)
        {
            submitf = true;
            playerName = nameIF.text;
            if (SceneManager.GetActiveScene().name == "submiti") {
                rankQR.SaveRanking(playerName, GameI_FinishJudge.score, null);
            } else if (SceneManager.GetActiveScene().name == "submitii") {
                rankQR.SaveRanking(playerName, GameII_FinishJudge.score, null);
            } else {
                rankQR.SaveRanking(playerName, GameIII_FinishJudge.score, null);
            }
        }
    }
}
