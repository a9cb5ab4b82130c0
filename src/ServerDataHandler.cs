/*
 * Holds the pop-up level lists and the more-games link, reached through the static Instance that
 * Awake sets.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The data the server would send, shipped as defaults.
/// </summary>
public class ServerDataHandler : MonoBehaviour
{
    public static ServerDataHandler Instance;

    public BaseData BaseData = new BaseData();
    public CommonData CommonData = new CommonData();

    void Awake()
    {
        Instance = this;
    }
}

[System.Serializable]
public class BaseData
{
    /// <summary>
    /// The tests expect the rate pop-up when totLvlsPlayed is 10 and the share pop-up when it is 3,
    /// one above a listed number, and neither pop-up at 1.
    /// </summary>
    public PopUpData RatePopUp = new PopUpData() { levelNumbers = new List<int>() { 4, 9 } };
    public PopUpData SharePopUp = new PopUpData() { levelNumbers = new List<int>() { 2, 9 } };
}

[System.Serializable]
public class PopUpData
{
    public List<int> levelNumbers;
}

[System.Serializable]
public class CommonData
{
    /// <summary>
    /// PluginManager.MoreGames opens a link like this through Application.OpenURL.
    /// </summary>
    public string MoreGames = "https://www.studio.example/moregames.html";
}
