/*
 * xUnit checks of the menu on the scene MenuScene builds. Each test loads through the SceneTest
 * base, optionally editing GameData before Start, then presses buttons by name or calls
 * MenuManager methods directly. It asserts on which pages show, on texts, on GameData and on
 * captured console output. MenuManager.FromToBikeSelectionis is static, so tests set it before
 * Load when they need a particular starting page.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using State = MenuManager.CurrentStateInMenu;

public class MenuTests : SceneTest
{
    [Fact]
    public void StartShowsCoinsLevelsStarsBikeAndSound()
    {
        Load(data =>
        {
            data.myGameCoins = 750;
            // With three levels played, locks 0 to 2 are hidden and lock 3 shows; finished levels
            // read L1 and L2 and the newest reads PLAY.
            data.totLvlsPlayed = 3;
            // Two stars on level 0 turn on star images 0 and 1 only.
            data.lvlStars[0] = 2;
            data.bikes[2] = 1;
            // Owned bike 2 as the selection shows only Bike3, counts 3/10, and reads 30 % power
            // with a fill of 0.3.
            data.selectedbike = 2;
        });
        Assert.Equal("750", menu.txt_totalcoins.text);
        Assert.Equal(new[] { false, false, false, true }, menu.locks_lvls.Take(4).Select(l => l.activeSelf));
        Assert.Equal(new[] { "L1", "L2", "PLAY" }, menu.sets.txt_playtxt.Take(3).Select(t => t.text));
        Assert.Equal(new[] { true, true, false }, menu.GetComponent<RewardManager>().lvlStarImgs[0].imgs.Select(s => s.gameObject.activeSelf));
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 10).Where(i => menu.AllbikesSet[i].activeSelf));
        Assert.Equal("3/10", menu.txt_bikenumber.text);
        Assert.Equal("30 %", menu.txt_range[0].text);
        Assert.Equal(0.3f, menu.powerimgs[0].fillAmount);
        // The label names the action, so with sound on by default it offers SOUND OFF.
        Assert.Equal("SOUND OFF", menu.soundtxt.text);
    }

    [Theory]
    [InlineData(1, false, false)]
    [InlineData(3, false, true)]
    [InlineData(10, true, false)]
    public void RateOrSharePopUpFollowsServerLists(int totLvlsPlayed, bool rate, bool share)
    {
        Load(data => data.totLvlsPlayed = totLvlsPlayed);
        Assert.Equal(rate, menu.RatePop.activeSelf);
        Assert.Equal(share, menu.sharePop.activeSelf);
    }

    [Fact]
    public void BackFromLevelOpensLevelsOrModes()
    {
        // Set before Load so the first page comes from the stored state; each load must open its
        // page instead of home.
        MenuManager.FromToBikeSelectionis = State.lvlFinishtoNext;
        Load();
        Assert.True(Shows(menu.levelspage) && !Shows(menu.homePage));
        MenuManager.FromToBikeSelectionis = State.lvlfinistoquickrace;
        Load();
        Assert.True(Shows(menu.ModeSelection) && !Shows(menu.homePage));
    }

    [Fact]
    public void NavigationMovesBetweenPages()
    {
        Load();
        // RaceBtn leads to modes, Career to levels and BikeSelectionPage to the map with its start
        // button.
        Press("RaceBtn");
        Assert.True(Shows(menu.ModeSelection) && !Shows(menu.homePage));
        Press("Career");
        Assert.True(Shows(menu.levelspage) && !Shows(menu.ModeSelection));
        Press("BikeSelectionPage");
        Assert.True(Shows(menu.mapPage) && Shows(menu.BikeSeltStarBtn) && !Shows(menu.levelspage));
        Press("MapToBack");
        Assert.True(Shows(menu.levelspage) && !Shows(menu.mapPage));
        // Two back presses walk from levels to modes and from modes to home.
        Press("LevelsToBack", "careerToBack");
        Assert.True(Shows(menu.homePage) && !Shows(menu.ModeSelection));
    }

    [Theory]
    [InlineData("HomeToBikeSelection", "Home")]
    [InlineData("ModesToBikeSelection", "Modes")]
    [InlineData("LevelsToBikeSelection", "Levels")]
    [InlineData("MapsToBikeSelection", "Map")]
    [InlineData("quickRace", "Modes")]
    [InlineData("Freeride", "Modes")]
    [InlineData("BikeSelection", "Map")]
    public void GarageBackReturnsToItsEntry(string entry, string page)
    {
        Load();
        Press(entry);
        Assert.True(Shows(menu.bikeSelectionPage));
        Press("BikeSelection", "BikeSelectToBack");
        Assert.False(Shows(menu.bikeSelectionPage));
        Assert.True(Shows(MenuScene.objects[page]));
        Assert.Equal(State.None, MenuManager.FromToBikeSelectionis);
    }

    [Fact]
    public void OnlyOpenLevelsOpenTheirMap()
    {
        Load(data => data.totLvlsPlayed = 3);
        // Level 5 is past totLvlsPlayed 3 and stays closed. Level 2 opens with only Map3 active
        // and reward 700, which is lvlRewards[2].
        menu.SelectLvl(MenuScene.objects["5"]);
        Assert.False(Shows(menu.mapPage));
        menu.SelectLvl(MenuScene.objects["2"]);
        Assert.True(Shows(menu.mapPage));
        Assert.Equal(new[] { "Map3" }, Enumerable.Range(0, 15).Select(i => menu.mapsParent.transform.GetChild(i).gameObject).Where(m => m.activeSelf).Select(m => m.name));
        Assert.Equal("700", menu.GetComponent<RewardManager>().txt_reward.text);
    }

    [Theory]
    [InlineData("quickRace", 18)]
    [InlineData("Freeride", 19)]
    [InlineData("4", 7)]
    public void RaceStartLoadsItsScene(string entry, int scene)
    {
        // Bike 3 is owned, so three Nextbike presses from bike 0 reach it and the race can start;
        // five levels played opens level 4.
        Load(data => { data.totLvlsPlayed = 5; data.bikes[3] = 1; });
        if (char.IsDigit(entry[0]))
            menu.SelectLvl(MenuScene.objects[entry]);
        else
            Press("RaceBtn", entry);
        Press("Nextbike", "Nextbike", "Nextbike", "LoingPage");
        // The scene index follows the race mode, and the assertion below checks that no object was
        // kept for the load.
        Assert.Contains("Load scene " + scene, output.ToString());
        Assert.Equal(3, Data.selectedbike);
        Assert.True(Shows(menu.loadingPage) && !Shows(menu.panelSet));
        Assert.Empty(UnityEngine.Object.keptOnLoad);
    }

    [Fact]
    public void GarageStopsAtEndsAndFollowsTheBike()
    {
        Load();
        // At bike 0, Previous stays at 1/10, and an owned bike shows only the race start button.
        Press("priviousBike");
        Assert.Equal("1/10", menu.txt_bikenumber.text);
        Assert.True(menu.btn_raceStart.gameObject.activeSelf && !menu.btnBuy.activeSelf && !menu.btnshare.activeSelf);
        Press("Nextbike");
        // Bike 1 is offered through sharing and bike 2 through buying, each with its own price and
        // power text.
        Assert.Equal(("20 %", "5000"), (menu.txt_range[0].text, menu.txt_bikecost.text));
        Assert.True(menu.btnshare.activeSelf && !menu.btnBuy.activeSelf && !menu.btn_raceStart.gameObject.activeSelf);
        Press("Nextbike");
        Assert.True(menu.btnBuy.activeSelf && !menu.btnshare.activeSelf);
        // Ten more presses from bike 2 stop at index 9 instead of wrapping round.
        Press(Enumerable.Repeat("Nextbike", 10).ToArray());
        Assert.Equal("10/10", menu.txt_bikenumber.text);
        Assert.Equal(new[] { 9 }, Enumerable.Range(0, 10).Where(i => menu.AllbikesSet[i].activeSelf));
    }

    [Fact]
    public void PopUpsOpenAndClose()
    {
        Load();
        // Packs replaces store and hides the plus button; closing packs shows plus again.
        Press("store", "packs");
        Assert.True(Shows(menu.packs) && !Shows(menu.store) && !Shows(menu.pluseBtn));
        menu.closePop(menu.packs);
        Assert.True(!Shows(menu.packs) && Shows(menu.pluseBtn));
        // Settings opens on top of freecash, and closing it leaves plus hidden.
        Press("packs", "store", "freecash", "settings");
        Assert.True(Shows(menu.freecash) && Shows(menu.settingsPop) && !Shows(menu.store));
        menu.closePop(menu.settingsPop);
        Assert.True(!Shows(menu.settingsPop) && !Shows(menu.pluseBtn));
        menu.PopUpEnableV(menu.ExitPage);
        Assert.True(Shows(menu.ExitPage));
    }

    [Fact]
    public void SoundTurnsOffAndOn()
    {
        Load();
        Press("sound");
        Assert.Equal(0, PlayerPrefs.GetInt("soundOnoff", 1));
        Assert.Equal("SOUND ON", menu.soundtxt.text);
        Assert.True(SoundManager.Instance.audioSource.mute);
        // Clears captured output so the next check sees only the press made while muted.
        output.GetStringBuilder().Clear();
        Press("RaceBtn");
        Assert.DoesNotContain("Sound: button", output.ToString());
        Press("sound", "RaceBtn");
        Assert.Equal("SOUND OFF", menu.soundtxt.text);
        Assert.Contains("Sound: button", output.ToString());
    }

    [Fact]
    public void PrivacyAndExitDialog()
    {
        Load();
        // Privacy opens the policy link through Application.OpenURL, which prints here.
        Press("privacy");
        Assert.Contains("Open URL: https://www.studio.example/privacypolicy.html", output.ToString());
        menu.PopUpEnableV(menu.ExitPage);
        // No closes the dialog without quitting, and yes prints Quit through Application.Quit.
        Press("noToExit");
        Assert.False(Shows(menu.ExitPage));
        Assert.DoesNotContain("Quit", output.ToString());
        Press("yesToExit");
        Assert.Contains("Quit", output.ToString());
    }
}
