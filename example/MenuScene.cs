/*
 * Builds, in memory, the objects the menu scripts expect. It creates named GameObjects, attaches
 * the handler components, then the sound object, then puts MenuManager and RewardManager on one
 * object and fills their fields with pages, buttons, texts and images. Every object made through
 * Obj is also recorded by name in the static objects map, so the runner and the tests can hand a
 * named object to a MenuManager method. OnEnable and Start reach the menu object only after the
 * optional beforeStart hook, so GameData edited in the hook is already in place when they run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the menu scene that Unity would load, wires MenuManager's and RewardManager's fields,
/// then sends OnEnable and Start.
/// </summary>
public static class MenuScene
{
    /// <summary>
    /// The scene's objects by name, for the buttons that hand an object to MenuManager.
    /// </summary>
    public static Dictionary<string, GameObject> objects;

    /// <param name="beforeStart">Runs once every object is awake, before OnEnable and Start.</param>
    public static MenuManager Load(Action beforeStart = null)
    {
        // A fresh map on each call, since Load can run more than once in a process; without it,
        // names from the earlier scene would point at old objects.
        objects = new Dictionary<string, GameObject>();
        // The handlers go in first because AddComponent runs Awake at once, and that Awake is what
        // sets each static Instance that other scripts read.
        GameObject handlers = Obj("Handlers");
        handlers.AddComponent<GameDataHandler>();
        handlers.AddComponent<ServerDataHandler>();
        handlers.AddComponent<PluginManager>();
        handlers.AddComponent<InappPurchaseHandler>();
        handlers.AddComponent<BigCodeLibHandler>();
        handlers.AddComponent<AnalyticsHandler>();
        handlers.AddComponent<GooglePlayGamesHandler>();
        handlers.AddComponent<FacebookHandler>();
        GameObject sound = Obj("SoundManager");
        sound.AddComponent<AudioSource>();
        // The AudioSource must be added first, because SoundManager's Awake fetches it with
        // GetComponent. PlaySound indexes clips by SoundID, so this single clip at index 0 serves
        // SoundID.Button.
        sound.AddComponent<SoundManager>().clips = new AudioClip[] { new AudioClip() { name = "button" } };

        GameObject menuObj = Obj("Menu");
        // Any Awake on MenuManager runs here, before any of the fields below are filled.
        MenuManager m = menuObj.AddComponent<MenuManager>();
        // It sits on the menu object, so the SendMessage calls below reach it too, and callers
        // find it with GetComponent on the menu.
        RewardManager reward = menuObj.AddComponent<RewardManager>();
        m.homePage = Obj("Home");
        m.homePage.AddComponent<Tween_Menu>();
        m.panelSet = Obj("Panel");
        // Page adds the page's tween component and starts the page at scale zero; the runner
        // counts a page as shown only when it is active and its x scale is above zero.
        m.ModeSelection = Page<Tween_Mode>("Modes");
        m.levelspage = Page<Tween_Levels>("Levels");
        m.mapPage = Page<Tween_mappage>("Map");
        m.bikeSelectionPage = Page<Tween_Garage>("Garage");
        m.loadingPage = Page<LoadingBar>("Loading");
        m.packs = Page<Tween_Packs>("Packs_coins");
        m.store = Page<Tween_Packs>("Store");
        m.freecash = Page<Tween_Packs>("Freecash");
        m.settingsPop = Page<Tween_Packs>("Settings");
        // ExitPage gets no tween component, only the zero scale.
        m.ExitPage = Hide(Obj("ExitPage"));
        m.pluseBtn = Obj("Plus");
        m.BikeSeltStarBtn = Obj("Start");
        m.noadsBtn = Obj("NoAds");
        m.btnBuy = Obj("Buy");
        m.btnshare = Obj("Share");
        m.btn_raceStart = Add<Button>("Race");
        m.unlockAllLAndB_Btn = Add<Button>("UnlockAll").gameObject;
        // Many with a count of 2 gives UnlockBikes0 and UnlockBikes1, so each name stays a
        // distinct key in objects.
        m.btns_unlockAllBikes = Many(2, i => Add<Button>("UnlockBikes" + i).gameObject);
        m.btns_unlockAllLvls = Many(2, i => Add<Button>("UnlockLevels" + i).gameObject);
        m.sharePop = Obj("SharePop");
        // The share and rate pop-ups start inactive rather than at zero scale.
        m.sharePop.SetActive(false);
        m.RatePop = Obj("RatePop");
        m.RatePop.SetActive(false);

        m.txt_signin = Add<Text>("SignInText");
        m.soundtxt = Add<Text>("SoundText");
        m.txt_bikenumber = Add<Text>("BikeNumber");
        m.txt_bikecost = Add<Text>("BikeCost");
        m.txt_totalcoins = Add<Text>("Coins");
        m.txt_costs = Many(11, i => Add<Text>("Cost" + i));
        m.powerimgs = Many(3, i => Add<Image>("Power" + i));
        m.txt_range = Many(3, i => Add<Text>("Range" + i));
        // Bikes are named from one: index 0 holds Bike1 and index 9 holds Bike10.
        m.AllbikesSet = Many(10, i => Obj("Bike" + (i + 1)));

        m.locks_lvls = Many(15, i => Obj("Lock" + (i + 1)));
        // Each per-level array has 15 entries, one per level index 0 to 14, the same length as
        // GameData.lvlStars and RewardManager.lvlRewards.
        m.sets = new AllLvels()
        {
            txt_howmanyRacers = Many(15, i => Add<Text>("Racers" + i)),
            txt_Laps = Many(15, i => Add<Text>("Laps" + i)),
            txt_playtxt = Many(15, i => Add<Text>("LevelText" + i)),
            alllvlImgs = Many(15, i => Add<Image>("LevelImage" + i)),
            alllvlStrips = Many(15, i => Add<Image>("LevelStrip" + i)),
            starsinactiv = Many(15, i => new starDisImgs() { imgs = Many(3, k => Add<Image>("GreyStar" + i + k)) })
        };
        m.mapsParent = Obj("Maps");
        // Level buttons are keyed "0" to "14", so objects["2"] is the button for level index 2.
        for (int i = 0; i < 15; i++)
        {
            // The level buttons are named by level number.
            Obj(i.ToString());
            // Maps become children of Maps in creation order, so child i is Map(i+1); the runner
            // lists the active children whenever the map page shows.
            Obj("Map" + (i + 1)).transform.SetParent(m.mapsParent.transform);
        }
        // Star names join the level and star indices, so level 1 star 2 is Star12. Single-digit
        // levels give two digits and two-digit levels give three, so no names clash.
        reward.lvlStarImgs = Many(15, i => new starDisImgs() { imgs = Many(3, k => Add<Image>("Star" + i + k)) });
        reward.txt_reward = Add<Text>("Reward");

        // Every handler's Awake has run by now, so the hook can reach
        // GameDataHandler.Instance.GameData.
        if (beforeStart != null)
        {
            beforeStart();
        }
        // SendMessage calls the method on each component of the menu object that declares it,
        // MenuManager and RewardManager alike, and skips the rest.
        menuObj.SendMessage("OnEnable");
        menuObj.SendMessage("Start");
        return m;
    }

    static GameObject Obj(string name)
    {
        GameObject obj = new GameObject(name);
        // Assigning through the indexer means a repeated name replaces the earlier entry instead
        // of throwing.
        objects[name] = obj;
        return obj;
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return Obj(name).AddComponent<T>();
    }

    /// <summary>
    /// A page or pop-up that starts hidden at scale zero, with its component.
    /// </summary>
    static GameObject Page<T>(string name) where T : Component, new()
    {
        return Hide(Add<T>(name).gameObject);
    }

    static GameObject Hide(GameObject obj)
    {
        // The object uses zero scale instead of SetActive(false), so it stays active and a later
        // Packs_In scale-up makes it visible.
        obj.transform.localScale = new Vector3(0, 0, 0);
        return obj;
    }

    static T[] Many<T>(int count, Func<int, T> make)
    {
        T[] items = new T[count];
        // make gets 0 to count-1 in order; a count of 0 gives an empty array.
        for (int i = 0; i < count; i++)
        {
            items[i] = make(i);
        }
        return items;
    }
}
