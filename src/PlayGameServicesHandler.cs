using UnityEngine;

/// <summary>
/// Reports achievements to the games service. Achievement N goes under the id "achievementN".
/// </summary>
public class PlayGameServicesHandler : MonoBehaviour
{
    static PlayGameServicesHandler instance;

    /// <summary>
    /// Made on a new object the first time it is asked for, so it needs nothing in the scene.
    /// </summary>
    public static PlayGameServicesHandler Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("PlayGameServicesHandler").AddComponent<PlayGameServicesHandler>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Reports the achievement as complete (100).
    /// </summary>
    public void UnlockAchievement(int number)
    {
        Social.ReportProgress("achievement" + number, 100.0, (bool success) =>
        {
            print("achievement" + number + " reported: " + success);
        });
    }
}
