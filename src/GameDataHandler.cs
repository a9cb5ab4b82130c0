/*
 * Holds the player's progress as one GameData object, reached through the static Instance that
 * Awake sets.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameDataHandler : MonoBehaviour
{
    public static GameDataHandler Instance;

    public GameData GameData = new GameData();

    void Awake()
    {
        Instance = this;
    }
}

[System.Serializable]
public class GameData
{
    public int myGameCoins;
    // Bike 0 is owned from the start.
    public int[] bikes = { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
    public int selectedbike;
    // Level 0 is open from the start.
    public int totLvlsPlayed = 1;
    public int allLvlsPurchasedSuccess;
    public int allbikespurchasedSuccess;
    /// <summary>
    /// PurchaseProduct appends each bought product that has no coins; buying one again adds a
    /// duplicate entry.
    /// </summary>
    public List<string> PurchasedNonConsumableProducts = new List<string>();
    /// <summary>
    /// One star count per level index 0 to 14. RewardManager turns on star image k only when k is
    /// below this count, so values 0 to 3 show 0 to 3 stars.
    /// </summary>
    public int[] lvlStars = new int[15];
}
