/*
 * Fills the ranking text from QuickRanking once on start, then asks for the player count and
 * writes it only when that callback runs. A button handler returns to the game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SampleScoreBoard : MonoBehaviour {
    public Text scoreBoardText;
    public Text playerCounter;

    void Start () {
        scoreBoardText.text = QuickRanking.Instance.GetRankingByText();
        QuickRanking.Instance.FetchPlayerCount(SetPlayerCounter);
    }

    void SetPlayerCounter() {
        playerCounter.text = "Total Player Count: " + QuickRanking.Instance.PlayerCount.ToString();
    }

    public void BackToMainGame()
    {
        SceneManager.LoadScene("SampleGame");
    }
}
