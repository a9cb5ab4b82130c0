using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the menu scene fresh for each test and captures what the stand-ins print.
/// </summary>
public abstract class SceneTest
{
    protected StringWriter output = new StringWriter();
    protected MenuManager menu;

    protected SceneTest()
    {
        Console.SetOut(output);
        MenuManager.FromToBikeSelectionis = MenuManager.CurrentStateInMenu.None;
        StoreBilling.answerPaid = false;
        PlayerPrefs.SetInt("soundOnoff", 1);
    }

    protected void Load(Action<GameData> beforeStart = null)
    {
        menu = MenuScene.Load(() => beforeStart?.Invoke(GameDataHandler.Instance.GameData));
    }

    protected static GameData Data
    {
        get { return GameDataHandler.Instance.GameData; }
    }

    protected static bool Shows(GameObject obj)
    {
        return obj.activeSelf && obj.transform.localScale.x > 0;
    }

    protected void Press(params string[] buttons)
    {
        foreach (string button in buttons)
        {
            menu.ButtonName(button);
        }
    }
}
