using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Loads the menu scene and presses the buttons given as arguments, in order: a ButtonName value
/// (RaceBtn) or a button's MenuManager method with the name of the object it hands in
/// (SelectLvl:2, closePop:Packs_coins). After each press it prints what a player sees.
/// </summary>
public static class Program
{
    static string[] buttonMethods = { "closePop", "SelectLvl", "PopUpEnableV", "BuySelectedBike", "Share", "OnLeaderboardClick", "OnAchievementsClick", "OpenMoreGames", "SigninBtnclick" };

    public static void Main(string[] args)
    {
        MenuManager menu = MenuScene.Load();
        Show(menu);
        foreach (string press in args)
        {
            Console.WriteLine("> " + press);
            string[] parts = press.Split(':');
            // As in the scene, a hidden button cannot be pressed.
            GameObject button = press == "LoingPage" ? menu.btn_raceStart.gameObject : press == "Share" ? menu.btnshare : press == "BuySelectedBike" ? menu.btnBuy : null;
            if (button != null && !button.activeSelf)
            {
                Console.WriteLine("  that button is hidden");
                continue;
            }
            if (buttonMethods.Contains(parts[0]))
            {
                typeof(MenuManager).GetMethod(parts[0]).Invoke(menu, parts.Length > 1 ? new object[] { MenuScene.objects[parts[1]] } : null);
            }
            else
            {
                menu.ButtonName(press);
            }
            Show(menu);
        }
    }

    static void Show(MenuManager m)
    {
        GameObject[] pages = { m.homePage, m.panelSet, m.ModeSelection, m.levelspage, m.mapPage, m.bikeSelectionPage, m.loadingPage, m.packs, m.store, m.freecash, m.settingsPop, m.ExitPage, m.sharePop, m.RatePop };
        Console.WriteLine("  showing: " + string.Join(" ", pages.Where(p => p.activeSelf && p.transform.localScale.x > 0).Select(p => p.name)));
        Console.WriteLine("  coins " + m.txt_totalcoins.text + " | bike " + m.txt_bikenumber.text + ", power " + m.txt_range[0].text + ", price " + m.txt_bikecost.text + ", buttons: "
            + string.Join(" ", new[] { m.btnBuy, m.btnshare, m.btn_raceStart.gameObject }.Where(b => b.activeSelf).Select(b => b.name)));
        Console.WriteLine("  levels: " + string.Join(" ", m.locks_lvls.Select((l, i) => l.activeSelf ? "lock" : m.sets.txt_playtxt[i].text))
            + " | " + m.soundtxt.text + " | " + m.txt_signin.text);
        if (m.mapPage.transform.localScale.x > 0)
        {
            Transform maps = m.mapsParent.transform;
            Console.WriteLine("  map: " + string.Join(" ", Enumerable.Range(0, maps.childCount).Select(i => maps.GetChild(i).gameObject).Where(g => g.activeSelf).Select(g => g.name))
                + ", reward " + m.GetComponent<RewardManager>().txt_reward.text);
        }
    }
}
