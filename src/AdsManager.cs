using UnityEngine;

public enum RewardType
{
    Coins
}

/// <summary>
/// Shows the rewarded videos and grants their reward once a video has been watched to the end.
/// </summary>
public class AdsManager : MonoBehaviour
{
    static AdsManager instance;

    /// <summary>
    /// Made on a new object the first time it is asked for, so it needs nothing in the scene.
    /// </summary>
    public static AdsManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("AdsManager").AddComponent<AdsManager>();
            }
            return instance;
        }
    }

    public void ShowRewardedVideo(RewardType reward)
    {
        if (!AdNetwork.ShowRewardedVideo())
        {
            print("video not watched, no reward");
            return;
        }
        if (reward == RewardType.Coins)
        {
            PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") + 1000);
            print("reward 1000 coins");
        }
    }
}
