/*
 * Opens the Play Games leaderboard or achievements screen, first attempting sign-in while
 * playConnection is false.
 */
using UnityEngine;
using GooglePlayGames;

public class GooglePlayGamesHandler : MonoBehaviour
{
    public static GooglePlayGamesHandler Instance;

    public bool playConnection;

    public enum SignInType { LEADERBOARD, ACHEIVMENTS }

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Signs in when not yet connected, then opens the screen asked for.
    /// </summary>
    public void SignIn(SignInType type)
    {
        if (!playConnection)
        {
            PlayGamesPlatform.Instance.Authenticate(success => playConnection = success);
        }
        // This check relies on the Authenticate callback having already run. If the callback
        // arrives later, playConnection is still false, nothing opens, and the player must press
        // again.
        if (!playConnection)
        {
            return;
        }
        // Any type other than LEADERBOARD opens the achievements screen.
        if (type == SignInType.LEADERBOARD)
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI();
        }
        else
        {
            PlayGamesPlatform.Instance.ShowAchievementsUI();
        }
    }
}
