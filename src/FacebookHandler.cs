using UnityEngine;

public class FacebookHandler : MonoBehaviour
{
    public static FacebookHandler Instance;

    public enum SignIn { SHARE }

    public string shareLink = "https://www.studio.example/bikeracing.html";

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Logs in, then shares the game's link; a finished share unlocks the bike on screen.
    /// </summary>
    public void Login(SignIn type)
    {
        FacebookSdk.LogIn(loggedIn =>
        {
            if (loggedIn && type == SignIn.SHARE)
            {
                FacebookSdk.ShareLink(shareLink, shared =>
                {
                    if (shared)
                    {
                        MenuManager._inst.UnlockBike();
                    }
                });
            }
        });
    }
}
