/*
 * Sits on each scene's object named QuickRanking and keeps one backend class of ranking entries,
 * each a name and a score. Instance is set in Awake, with a first fetch, so that other scripts can
 * read the ranking in their Start. Callbacks take no arguments and may be null.
 */
using System.Collections.Generic;
using NCMB;
using UnityEngine;

public class QuickRanking : MonoBehaviour
{
    public static QuickRanking Instance;

    public string rankingClassName = "GameI_Ranking";
    public int PlayerCount;

    private List<NCMBObject> rankingList = new List<NCMBObject>();

    void Awake()
    {
        Instance = this;
        FetchRanking(null);
    }

    // The top ten entries, highest score first.
    public void FetchRanking(System.Action callback)
    {
        NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>(rankingClassName);
        query.OrderByDescending("score");
        query.Limit = 10;
        query.FindAsync((List<NCMBObject> objList, NCMBException e) => {
            if (e == null) {
                rankingList = objList;
            }
            if (callback != null) {
                callback();
            }
        });
    }

    public void SaveRanking(string name, int score, System.Action callback)
    {
        NCMBObject obj = new NCMBObject(rankingClassName);
        obj["name"] = name;
        obj["score"] = score;
        obj.SaveAsync((NCMBException e) => {
            if (callback != null) {
                callback();
            }
        });
    }

    public string GetRankingByText()
    {
        string text = "";
        for (int i = 0; i < rankingList.Count; i++) {
            text += (i + 1).ToString() + ". " + rankingList[i]["name"] + " " + rankingList[i]["score"] + "\n";
        }
        return text;
    }

    public void FetchPlayerCount(System.Action callback)
    {
        NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>(rankingClassName);
        query.CountAsync((int count, NCMBException e) => {
            if (e == null) {
                PlayerCount = count;
            }
            if (callback != null) {
                callback();
            }
        });
    }
}
