// Stand-ins for the outside services that cannot be reached here: Google Play Games, Facebook, the
// app store's billing, the rewarded-video ad network, the analytics service and the native Android
// plug-in's toast. Each answers at once and prints what the real service would show.
using System;
using UnityEngine;

namespace GooglePlayGames
{
    // Play Games sign-in: always answers signed in; its screens print.
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance = new PlayGamesPlatform();

        public void Authenticate(Action<bool> onSignedIn)
        {
            Debug.Log("Play Games: signed in");
            onSignedIn(true);
        }

        public void ShowLeaderboardUI()
        {
            Debug.Log("Play Games: leaderboard");
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Play Games: achievements");
        }
    }
}

// Facebook log-in and share: answers logged in and shared.
public static class FacebookSdk
{
    public static void LogIn(Action<bool> onLoggedIn)
    {
        Debug.Log("Facebook: logged in");
        onLoggedIn(true);
    }

    public static void ShareLink(string url, Action<bool> onShared)
    {
        Debug.Log("Facebook: shared " + url);
        onShared(true);
    }
}

// The app store's billing: answers every purchase unpaid, unless a test sets answerPaid.
public static class StoreBilling
{
    public static bool answerPaid;

    public static bool Purchase(string productId)
    {
        Debug.Log("Store: " + productId + (answerPaid ? " paid" : " not paid"));
        return answerPaid;
    }
}

// The rewarded-video ad network: the video is watched to its end.
public static class AdNetwork
{
    public static void ShowRewardedVideo(int zone, Action<bool> onClosed)
    {
        Debug.Log("Ad: rewarded video in zone " + zone);
        onClosed(true);
    }
}

// The analytics service: prints the event.
public static class AnalyticsService
{
    public static void LogEvent(string eventName)
    {
        Debug.Log("Analytics: " + eventName);
    }
}

// The native Android plug-in: prints the toast.
public static class AndroidPlugin
{
    public static void ShowToast(string text)
    {
        Debug.Log("Toast: " + text);
    }
}
