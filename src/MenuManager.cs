/*
 * Drives the game's main menu: it switches pages, steps through the bike garage, sells bikes for
 * coins, starts in-app purchases and loads the chosen race scene. Start reads the saved game data
 * to draw coins, level locks, the current bike, store prices and purchase-button states, and may
 * open a share or rate popup. Nearly every button sends a string to ButtonName, which shows and
 * hides pages by scaling them between zero and one. The static FromToBikeSelectionis remembers
 * which page opened the bike garage, so the back button can return there and the start button
 * knows which scene to load.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

/// <summary>
/// Expects a RewardManager on the same GameObject, since Start and SelectLvl fetch it with
/// GetComponent and call it directly.
/// </summary>
public class MenuManager : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so it stays null for any code that reads it before this menu's Start has
    /// run.
    /// </summary>
    public static MenuManager _inst;

    public GameObject homePage;
    public GameObject ModeSelection;

    public GameObject levelspage;
    public GameObject mapPage;


    public GameObject bikeSelectionPage;
    public GameObject loadingPage;

    public GameObject panelSet;

    public GameObject packs;
    public GameObject store;
    public GameObject freecash;
    public GameObject pluseBtn;
    public GameObject settingsPop;

    /// <summary>
    /// Index of the bike shown in the garage; it indexes AllbikesSet, bikesCost, bikepower and the
    /// saved bikes array together.
    /// </summary>
    private int currentbike;
    public GameObject[] AllbikesSet;

    public GameObject BikeSeltStarBtn;
    public GameObject mapsParent;
	private Color myclr;

    public Text txt_signin;
    public Text soundtxt;
    public enum CurrentStateInMenu
    {
        None,
        HomeToBikeSelection,
        ModesToBikeSelection,
        LevesToBikeSelection,
        MapsToBikeSelection,
        quickraceToBikeSelection,
        freerideToBikeSelection,
		lvlfinistoquickrace,
		lvlFinishtoNext}

    /// <summary>
    /// Static, so it outlives this menu object and still holds its value when the menu scene is
    /// loaded again; Start checks it to reopen the career or mode page straight away.
    /// </summary>
    public static CurrentStateInMenu FromToBikeSelectionis;

    public GameObject[] locks_lvls;

    [Header("All Lvels Set")]
    public AllLvels sets;

    public Text txt_bikenumber;
    public GameObject btnBuy;
    public GameObject btnshare;
    public Text txt_bikecost;
    public Button btn_raceStart;

    public Text txt_totalcoins;

    public Text[] txt_range;

    /// <summary>
    /// Coin price per bike, in the same order as AllbikesSet; for example the bike at index 2 costs
    /// 50000.
    /// </summary>
    private List<int> bikesCost = new List<int>()
    {
		1000, 5000, 50000, 100000, 150000, 200000, 300000, 500000, 750000, 1000000
    };
    /// <summary>
    /// Power fraction per bike, shown as a fill amount and as a percentage, so index 4 shows as "50
    /// %".
    /// </summary>
    private List<float> bikepower = new List<float>()
    {
        .1f, 0.2f, 0.3f,0.4f,0.5f,0.6f,0.7f,0.8f, 0.9f, 1.0f
    };

    public Text[] txt_costs;

    public GameObject[] btns_unlockAllBikes;
    public GameObject[] btns_unlockAllLvls;
    public GameObject unlockAllLAndB_Btn;

    public GameObject noadsBtn;

    public GameObject ExitPage;

    public Image[] powerimgs;
    public GameObject[] power_obj;

    public GameObject sharePop;
    public GameObject RatePop;
    // Use this for initialization
    void Start () 
    {
        // Pages and popups stay active and are only scaled, so this object is live while any menu
        // page is on screen.
        _inst = this;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Used as the tint for unlocked level cards and their stars in HowmnyLvlsUnlocked.
		myclr = new Color(255, 255, 255, 255);
        UpdateTotalCoinsOnStart();
        checkBikesPurchaseStatus();
        // Levels with an index below totLvlsPlayed lose their lock; with 4 played, levels 0 to 3
        // open.
        HowmnyLvlsUnlocked(GameDataHandler.Instance.GameData.totLvlsPlayed);
        // Popup lists are matched against the count minus one, so a list entry of 2 fires when
        // totLvlsPlayed is 3; the rate popup wins when both lists hold that number.
        if(ServerDataHandler.Instance.BaseData.RatePopUp.levelNumbers.Contains(GameDataHandler.Instance.GameData.totLvlsPlayed - 1))
        {
            shareAndRatePops(2);
        }else if(ServerDataHandler.Instance.BaseData.SharePopUp.levelNumbers.Contains(GameDataHandler.Instance.GameData.totLvlsPlayed - 1))
        {
            shareAndRatePops(1);
        }
        // Restores the last selected bike so the garage opens on it, not on bike zero.
        currentbike = GameDataHandler.Instance.GameData.selectedbike;
        ShowCurrentBike(currentbike);
        this.gameObject.GetComponent<RewardManager>().MenuStarssystem();
		// Opens the career page or the mode page at once when the static state says the player
		// came back from a finished level.
		if (FromToBikeSelectionis == CurrentStateInMenu.lvlFinishtoNext) {
            ButtonName("Career");
		} else if (FromToBikeSelectionis == CurrentStateInMenu.lvlfinistoquickrace) {
			ButtonName ("RaceBtn");
		}
        
        // Store price labels map by position onto InAppProducts, so txt_costs[i] shows the price
        // of InAppProducts[i]; without internet the labels keep their scene text.
        for(int i = 0; i < txt_costs.Length; i ++)
        {
            if (PluginManager.Instance.isInternetAvailable)
            {
                txt_costs[i].text = InappPurchaseHandler.Instance.products[InappPurchaseHandler.Instance.InAppProducts[i].ProductID].price;
            }
        }

        // The flags are saved as 1 once bought, and the matching buttons are disabled again on
        // every start so a paid unlock can't be bought twice.
        if (GameDataHandler.Instance.GameData.allLvlsPurchasedSuccess == 1)
        {
            for (int i = 0; i < btns_unlockAllLvls.Length; i++)
            {
                btns_unlockAllLvls[i].GetComponent<Button>().interactable = false;
            }
        }
        if (GameDataHandler.Instance.GameData.allbikespurchasedSuccess == 1)
        {
            btnBuy.SetActive(false);
            btnshare.SetActive(false);
            for (int i = 0; i < btns_unlockAllBikes.Length; i++)
            {
                btns_unlockAllBikes[i].GetComponent<Button>().interactable = false;
            }
        }
        if(GameDataHandler.Instance.GameData.allbikespurchasedSuccess == 1 && GameDataHandler.Instance.GameData.allLvlsPurchasedSuccess == 1)
        {
            unlockAllLAndB_Btn.GetComponent<Button>().interactable = false;
        }
        OnSoundTextChanged();
        // Hands every stored non-consumable product key back to the plugin manager on each start.
        foreach (string productkey in GameDataHandler.Instance.GameData.PurchasedNonConsumableProducts)
        {
            PluginManager.Instance.onPurchase(productkey);  
        }
        AnalyticsHandler.Instance.SetReachedPage(AnalyticsHandler.Page.Menu_Page);
    }

    private void OnEnable()
    {
        // Runs each time the menu is enabled, so the sign-in label follows the current Play Games
        // connection.
        OnPlayGamesConnected(GooglePlayGamesHandler.Instance.playConnection);
    }
    /// <summary>
    /// Index 1 opens the share popup and 2 the rate popup; any other value does nothing.
    /// </summary>
    public void shareAndRatePops(int index)
    {
        switch(index)
        {
            case 1:
                sharePop.SetActive(true);
                break;
            case 2:
                RatePop.SetActive(true);
                break;
        }
    }
    void OnDisable()
    {
    }
    /// <summary>
    /// Adds to the saved coin total and refreshes the label; a negative amount takes coins away.
    /// </summary>
    public void totalcoinsUpdate(int addCoins)
    {
        GameDataHandler.Instance.GameData.myGameCoins += addCoins;
        txt_totalcoins.text = GameDataHandler.Instance.GameData.myGameCoins.ToString();
    }

    private void UpdateTotalCoinsOnStart()
    {
        txt_totalcoins.text = GameDataHandler.Instance.GameData.myGameCoins.ToString();
    }

    void OnPlayGamesConnected(bool isSignedIn)
    {
        if (isSignedIn)
        {

            txt_signin.text = "Sign Out";
        }
        else
        {
            txt_signin.text = "Sign In";
        }
    }

    public void SigninBtnclick()
    {
    }

    #region Leaderboard and Achievements
    /// <summary>
    /// Both buttons go through the sign-in call with a type, so a player who is not signed in is
    /// asked to sign in first.
    /// </summary>
    public void OnLeaderboardClick()
    {
        GooglePlayGamesHandler.Instance.SignIn(GooglePlayGamesHandler.SignInType.LEADERBOARD);
    }

    public void OnAchievementsClick()
    {
        GooglePlayGamesHandler.Instance.SignIn(GooglePlayGamesHandler.SignInType.ACHEIVMENTS);
    }
    #endregion

    // Update is called once per frame
    void Update () 
    {

    }

	/// <summary>
	/// Screen navigations
	/// </summary>
	/// <param name="myBtn">My button.</param>
	public void ButtonName (string myBtn)
	{
        // The click sound plays only when a SoundManager instance exists, and before the switch,
        // so even an unknown name makes a sound.
        if (SoundManager.Instance)
            SoundManager.Instance.PlaySound(SoundManager.SoundID.Button);
        switch(myBtn)
        {	
			// Navigation cases hide the current page and show the next with SetScaleZero and
			// SetScaleOne, then play that page's intro tween.
			case "RaceBtn":
                SetScaleZero(homePage);
                SetScaleOne(ModeSelection);
                Tween_Menu.myScript.Menu_Out();
                Tween_Mode.myScript.modesPgeIn();
                break;
			case "Career":
                SetScaleZero(homePage);
                SetScaleZero(ModeSelection);
                SetScaleOne(levelspage);
                Tween_Levels.myscript.levelsin();
                break;
			case "quickRace":
                // Stores the mode before opening the garage so LoingPage later loads the
                // quick-race scene.
                FromToBikeSelectionis = CurrentStateInMenu.quickraceToBikeSelection;
                SetScaleZero(ModeSelection);
                SetScaleOne(bikeSelectionPage);
                Tween_Garage.myscript.AttributsIn();
                Debug.Log("Under the construction");
                break;
			case "Freeride":
                FromToBikeSelectionis = CurrentStateInMenu.freerideToBikeSelection;
                SetScaleZero(ModeSelection);
                SetScaleOne(bikeSelectionPage);
                Tween_Garage.myscript.AttributsIn();
                Debug.Log("Under the construction");
                break;
			case "careerToBack":
                SetScaleZero(ModeSelection);
                SetScaleOne(homePage);
                Tween_Menu.myScript.Menu_In();
                break;
			case "LevelsToBack":
                SetScaleZero(levelspage);
                SetScaleOne(ModeSelection);
                Tween_Mode.myScript.modesPgeIn();
                break;
			case "MapToBack":
				SetScaleZero (mapPage);
                SetScaleOne(levelspage);
                break;
			// With state None the garage opens with its star button; the four browse states leave
			// it closed; quick race, free ride and the level-finish states open it without
			// touching the star button.
			case "BikeSelection":
                if (MenuManager.FromToBikeSelectionis == CurrentStateInMenu.None)
                {
                    SetScaleZero(mapPage);
                    SetScaleOne(bikeSelectionPage);
                    Tween_Garage.myscript.AttributsIn();
                    SetScaleOne(BikeSeltStarBtn);
                }else if(MenuManager.FromToBikeSelectionis!= CurrentStateInMenu.HomeToBikeSelection
                    && MenuManager.FromToBikeSelectionis != CurrentStateInMenu.ModesToBikeSelection
                    && MenuManager.FromToBikeSelectionis != CurrentStateInMenu.LevesToBikeSelection
                    && MenuManager.FromToBikeSelectionis != CurrentStateInMenu.MapsToBikeSelection)
                {
                    SetScaleZero(mapPage);
                    SetScaleOne(bikeSelectionPage);
                    Tween_Garage.myscript.AttributsIn();
                }
                break;
			// Goes back to the page that opened the garage; None and the level-finish states fall
			// to the default and return to the map page.
			case "BikeSelectToBack":
                switch (FromToBikeSelectionis)
                {
                    case CurrentStateInMenu.HomeToBikeSelection:
                        SetScaleOne(homePage);
                        SetScaleZero(bikeSelectionPage);
                        break;
                    case CurrentStateInMenu.ModesToBikeSelection:
                        SetScaleOne(ModeSelection);
                        SetScaleZero(bikeSelectionPage);
                        break;
                    case CurrentStateInMenu.LevesToBikeSelection:
                        SetScaleOne(levelspage);
                        SetScaleZero(bikeSelectionPage);
                        break;
                    case CurrentStateInMenu.MapsToBikeSelection:
                        SetScaleOne(mapPage);
                        Tween_mappage.myscript.Mappagein();
                        SetScaleZero(bikeSelectionPage);
                        break;
                    case CurrentStateInMenu.quickraceToBikeSelection:
                        SetScaleZero(bikeSelectionPage);
                        SetScaleOne(ModeSelection);
                        Tween_Mode.myScript.modesPgeIn();
                        break;
                    case CurrentStateInMenu.freerideToBikeSelection:
                        SetScaleZero(bikeSelectionPage);
                        SetScaleOne(ModeSelection);
                        Tween_Mode.myScript.modesPgeIn();
                        break;
                    default:
                        SetScaleOne(mapPage);
                        Tween_mappage.myscript.Mappagein();
                        SetScaleZero(bikeSelectionPage);
                        break;

                }
                // Reset after every back move so the next garage visit is judged afresh.
                FromToBikeSelectionis = CurrentStateInMenu.None;
                
                break;
			// Clamped, not wrapped: at the last bike Nextbike stays put, and at bike zero
			// priviousBike does too.
			case "Nextbike":
                currentbike++;
                currentbike = Mathf.Clamp(currentbike, 0, AllbikesSet.Length-1);
                ShowCurrentBike(currentbike);
                break;
			case "priviousBike":
                currentbike--;
                currentbike = Mathf.Clamp(currentbike, 0, AllbikesSet.Length-1);
                ShowCurrentBike(currentbike);
                break;
			// Every branch saves currentbike as the selected bike, clears the state and swaps the
			// panel set for the loading page; only the scene index differs.
			case "LoingPage":
                if (MenuManager.FromToBikeSelectionis == CurrentStateInMenu.quickraceToBikeSelection)
                {
                    SetScaleZero(panelSet);
                    SetScaleOne(loadingPage);
                    FromToBikeSelectionis = CurrentStateInMenu.None;
                    GameDataHandler.Instance.GameData.selectedbike = currentbike;
                    LoadingBar._inst.LoadScene(18);
                }
                else if(MenuManager.FromToBikeSelectionis == CurrentStateInMenu.freerideToBikeSelection)
                {
                    SetScaleZero(panelSet);
                    SetScaleOne(loadingPage);
                    FromToBikeSelectionis = CurrentStateInMenu.None;
                    GameDataHandler.Instance.GameData.selectedbike = currentbike;
                    LoadingBar._inst.LoadScene(19);
                }
                else
                {
                    SetScaleZero(panelSet);
                    SetScaleOne(loadingPage);
                    FromToBikeSelectionis = CurrentStateInMenu.None;
                    GameDataHandler.Instance.GameData.selectedbike = currentbike;
                    // Career scene index is the level plus three, so level 2 loads scene 5.
                    LoadingBar._inst.LoadScene(DontDestoryV.currentLevel + 3);
                }
                break;
			// These four cases open the garage for browsing and hide the start-race star button,
			// since no level has been chosen.
			case "HomeToBikeSelection":
                FromToBikeSelectionis = CurrentStateInMenu.HomeToBikeSelection;
                SetScaleOne(bikeSelectionPage);
                SetScaleZero(homePage);
                SetScaleZero(BikeSeltStarBtn);
                break;
			case "ModesToBikeSelection":
                FromToBikeSelectionis = CurrentStateInMenu.ModesToBikeSelection;
                SetScaleOne(bikeSelectionPage);
                SetScaleZero(ModeSelection);
                SetScaleZero(BikeSeltStarBtn);
                break;
			case "LevelsToBikeSelection":
                FromToBikeSelectionis = CurrentStateInMenu.LevesToBikeSelection;
                SetScaleOne(bikeSelectionPage);
                SetScaleZero(levelspage);
                SetScaleZero(BikeSeltStarBtn);
                break;
			case "MapsToBikeSelection":
                FromToBikeSelectionis = CurrentStateInMenu.MapsToBikeSelection;
                SetScaleOne(bikeSelectionPage);
                SetScaleZero(mapPage);
                SetScaleZero(BikeSeltStarBtn);
                break;
			// Reached from SelectLvl once a level is chosen, so it shows the map and the star
			// button that lets the player go on to the garage.
			case "BikeSelectionPage":
                SetScaleZero(levelspage);
                SetScaleOne(mapPage);
                Tween_mappage.myscript.Mappagein();
                SetScaleOne(BikeSeltStarBtn);
                break;
			// Opening packs hides the other popups and the plus button; closePop brings the plus
			// button back.
			case "packs":
                SetScaleOne(packs);
                SetScaleZero(store);
                SetScaleZero(freecash);
                SetScaleZero(pluseBtn);
                SetScaleZero(settingsPop);
                packs.GetComponent<Tween_Packs>().Packs_In();
                break;
			case "store":
                SetScaleOne(store);
                store.GetComponent<Tween_Packs>().Packs_In();
                break;
			case "freecash":
                SetScaleOne(freecash);
                SetScaleZero(store);
                freecash.GetComponent<Tween_Packs>().Packs_In();
                break;
			case "settings":
                SetScaleOne(settingsPop);
                settingsPop.GetComponent<Tween_Packs>().Packs_In();
                break;
			case "sound":

				SoundsOnOff ();
                break;
			// Each pack and unlock button buys the product at a fixed position in InAppProducts,
			// so that list's order must stay as these cases expect.
			case "pack1":
                InappPurchaseHandler.Instance.PurchaseProduct(InappPurchaseHandler.Instance.InAppProducts[5].ProductID);
				break;
			case "pack2":
                InappPurchaseHandler.Instance.PurchaseProduct(InappPurchaseHandler.Instance.InAppProducts[6].ProductID);
				break;
			case "pack3":
                InappPurchaseHandler.Instance.PurchaseProduct(InappPurchaseHandler.Instance.InAppProducts[7].ProductID);
                break;
			case "pack4":
                InappPurchaseHandler.Instance.PurchaseProduct(InappPurchaseHandler.Instance.InAppProducts[8].ProductID);
				break;
			case "pack5":
                InappPurchaseHandler.Instance.PurchaseProduct(InappPurchaseHandler.Instance.InAppProducts[9].ProductID);
				break;
			case "pack6":
                InappPurchaseHandler.Instance.PurchaseProduct(InappPurchaseHandler.Instance.InAppProducts[10].ProductID);
				break;
			case "UnlockallLevels":
                InappPurchaseHandler.Instance.PurchaseProduct(InappPurchaseHandler.Instance.InAppProducts[1].ProductID);
				break;
			case "Unlockallbikes":
                InappPurchaseHandler.Instance.PurchaseProduct(InappPurchaseHandler.Instance.InAppProducts[2].ProductID);
				break;
			case "UnlockallBikesandLevells":
                InappPurchaseHandler.Instance.PurchaseProduct(InappPurchaseHandler.Instance.InAppProducts[3].ProductID);
				break;
            case "noads":
                InappPurchaseHandler.Instance.PurchaseProduct(InappPurchaseHandler.Instance.InAppProducts[0].ProductID);
                break;
            case "moregames":
                PluginManager.Instance.MoreGames(ServerDataHandler.Instance.CommonData.MoreGames);
                break;
            // Starts a rewarded video with slot 0 and the reward key "Reward500".
            case "watchvedio":
                PluginManager.Instance.ShowRewardedVideoAd(0, "Reward500");
                break;

            case "yesToExit":
                Application.Quit();
                break;

            case "noToExit":
                SetScaleZero(ExitPage);
                break;
            case "privacy":
                Application.OpenURL("https://www.studio.example/privacypolicy.html");
                break;

        }
	}
    /// <summary>
    /// The saved value is 1 for sound on and defaults to 1 when unset; each call flips it, and the
    /// label names the action the next click will do, not the current state.
    /// </summary>
    void SoundsOnOff()
    {
        if (PlayerPrefs.GetInt("soundOnoff", 1) == 0)
        {
            PlayerPrefs.SetInt("soundOnoff", 1);
            soundtxt.text = "SOUND OFF";
        }
        else if (PlayerPrefs.GetInt("soundOnoff", 1) == 1)
        {
            PlayerPrefs.SetInt("soundOnoff", 0);
            soundtxt.text = "SOUND ON";
        }
        // Called after the pref changes so the sound manager can read the new value.
        SoundManager.Instance.SetAudioSourceStatus();
    }

    /// <summary>
    /// Sets the label from the saved pref with the same mapping as SoundsOnOff, so the two agree on
    /// start.
    /// </summary>
    public void OnSoundTextChanged()
    {
        if(PlayerPrefs.GetInt("soundOnoff", 1) == 1)
        {
            soundtxt.text = "SOUND OFF";
        }else if(PlayerPrefs.GetInt("soundOnoff", 1) == 0)
        {
            soundtxt.text = "SOUND ON";
        }
    }

    /// <summary>
    /// Closes the store page.
    /// </summary>
    /// <param name="obj_Mypop">Obj my pop.</param>
	public void closePop(GameObject obj_Mypop)
	{
        SetScaleZero(obj_Mypop);
        // Matched by GameObject name, so renaming that popup in the scene stops the plus button
        // from coming back.
        if (obj_Mypop.name == "Packs_coins")
        {
            SetScaleOne(pluseBtn);
        }
	}

    /// <summary>
    /// Selects the lvl. user can play only career levels.
    /// </summary>
    /// <param name="lvlObject">Lvl object.</param>
    public void SelectLvl (GameObject lvlObject)
	{
        // totLvlsPlayed also counts the open levels: with 3, levels 0, 1 and 2 can be chosen.
        int highestLvl = GameDataHandler.Instance.GameData.totLvlsPlayed;
        // The level number is read from the clicked object's name, so each level button must be
        // named by a whole number or int.Parse throws.
        DontDestoryV.currentLevel = int.Parse(lvlObject.name);
        // Clicks on locked levels are ignored without any message.
        if(DontDestoryV.currentLevel < highestLvl)
        {
            ButtonName("BikeSelectionPage");
            GetComponent<RewardManager>().LvlRewardInfo();
            // Shows only the map preview whose child index equals the level number, so
            // mapsParent's children must be in level order.
            for (int i = 0; i < mapsParent.transform.childCount; i++)
            {
                if (i == DontDestoryV.currentLevel)
                {
                    mapsParent.transform.GetChild(i).gameObject.SetActive(true);
                }
                else
                {
                    mapsParent.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Buys the selected bike. 
    /// </summary>
    public void BuySelectedBike ()
	{
        // Compares the price with the saved coins; with 60000 coins, bike 2 at 50000 is bought and
        // 10000 is left.
        int bikenumber = currentbike;
        int currentcoins = GameDataHandler.Instance.GameData.myGameCoins;
        if (bikesCost[bikenumber] <= currentcoins)
        {
            GameDataHandler.Instance.GameData.myGameCoins -= bikesCost[bikenumber];
            GameDataHandler.Instance.GameData.bikes[bikenumber]=1;

            Debug.Log(bikenumber + " selected bike is " + GameDataHandler.Instance.GameData.bikes[bikenumber] + " bike is unlocked");

            // Updates the buy, share and start buttons for the now owned bike before the coin
            // label is redrawn.
            SelectedBikeCost(bikenumber);
            GameDataHandler.Instance.GameData.selectedbike = bikenumber;
            UpdateTotalCoinsOnStart();
        }
        else
        {
            // Not enough coins only shows a toast; nothing is saved.
            BigCodeLibHandler.Instance.ShowToast("No enogh coins");
        }

    }

    /// <summary>
    /// Marks the shown bike owned without taking coins, then redraws so the start button appears.
    /// </summary>
    public void UnlockBike()
    {
        GameDataHandler.Instance.GameData.bikes[currentbike] = 1;
        
        ShowCurrentBike(currentbike);
    }

	/// <summary>
	/// Makes share on facebook popup
	/// </summary>
	public void Share ()
	{
        FacebookHandler.Instance.Login(FacebookHandler.SignIn.SHARE);
	}

	/// <summary>
	/// Shows the current bike: its model, power, price and number.
	/// </summary>
	/// <param name="mybike">Mybike.</param>
	void ShowCurrentBike (int mybike)
	{
        // The argument is replaced by currentbike, so the field alone picks what is shown.
        mybike = currentbike;
        // Each power image fills to the bike's power value; txt_range must be at least as long as
        // powerimgs, and currentbike must stay below the ten entries of bikepower.
        for (int i = 0; i < powerimgs.Length; i++)
        {
            ValueTo.FillAmountTo(powerimgs[i].gameObject, bikepower[mybike], 1, 0, iTween.EaseType.easeOutExpo);
            txt_range[i].text = (bikepower[mybike] * 100).ToString("0")+" %";
        }
        // Only the chosen bike's model stays active; the others are turned off.
        for (int i = 0; i <= AllbikesSet.Length - 1; i++)
        {
            if (i == mybike)
            {

                AllbikesSet[mybike].SetActive(true);
            }
            else
            {
                AllbikesSet[i].SetActive(false);
            }
        }

        SelectedBikeCost(mybike);
        //bikenumber changing
        txt_bikenumber.text = (currentbike+1) + "/10";

	}

    void SelectedBikeCost(int mybikeis)
    {
        

        // An owned bike shows only the start button; a locked one hides it and offers share for
        // bike index 1 and buy for the others.
        if (GameDataHandler.Instance.GameData.bikes[mybikeis] == 1)
        {
            btnBuy.SetActive(false);
            btnshare.SetActive(false);
            btn_raceStart.gameObject.SetActive(true);

        }
        else
        {
            btn_raceStart.gameObject.SetActive(false);
            if (mybikeis == 1)
            {
                btnshare.SetActive(true);
                btnBuy.SetActive(false);
            }
            else
            {
                btnBuy.SetActive(true);
                btnshare.SetActive(false);
            }

        }
        // The price label is set for owned bikes too.
        txt_bikecost.text = bikesCost[mybikeis].ToString();
    }
    /// <summary>
    /// Pages are hidden by scale, not SetActive, so their scripts and children keep running while
    /// out of sight.
    /// </summary>
    void SetScaleZero (GameObject obj_pop)
	{
		obj_pop.transform.localScale = new Vector3 (0, 0, 0);
	}

    void SetScaleOne(GameObject obj_pop)
    {
        obj_pop.transform.localScale = new Vector3(1, 1, 1);
    }

    public void unlockAllLvls()
    {
        // 15 is the same count HowmnyLvlsUnlocked treats as all levels open, so setting it there
        // also sets the purchase flag.
        GameDataHandler.Instance.GameData.totLvlsPlayed = 15;
        HowmnyLvlsUnlocked(GameDataHandler.Instance.GameData.totLvlsPlayed);
        GameDataHandler.Instance.GameData.allLvlsPurchasedSuccess = 1;

        for (int i = 0; i < btns_unlockAllLvls.Length; i++)
        {
            btns_unlockAllLvls[i].GetComponent<Button>().interactable = false;
        }
        // The combined button is disabled only once both flags are set, whichever unlock came
        // last.
        if (GameDataHandler.Instance.GameData.allLvlsPurchasedSuccess == 1 && GameDataHandler.Instance.GameData.allbikespurchasedSuccess == 1)
        {
            unlockAllLAndB_Btn.GetComponent<Button>().interactable = false;
        }

    }

    public void unlockAllBikes()
    {
        // Marks every bike owned up to AllbikesSet's length, then hides buy and share and shows
        // the start button, as the current bike is now owned.
        for (int i = 0; i <= AllbikesSet.Length - 1; i++)
        {
            GameDataHandler.Instance.GameData.bikes[i] = 1;
        }
        GameDataHandler.Instance.GameData.allbikespurchasedSuccess = 1;
        btnshare.SetActive(false);
        btnBuy.SetActive(false);
        for (int i = 0; i < btns_unlockAllBikes.Length; i++)
        {
            btns_unlockAllBikes[i].GetComponent<Button>().interactable = false;
        }
        if (GameDataHandler.Instance.GameData.allLvlsPurchasedSuccess == 1 && GameDataHandler.Instance.GameData.allbikespurchasedSuccess == 1)
        {
            unlockAllLAndB_Btn.GetComponent<Button>().interactable = false;
        }
        btn_raceStart.gameObject.SetActive(true);
    }

    /// <summary>
    /// Runs both unlocks in order; the second one sees both flags and disables the combined button.
    /// </summary>
    public void UnlockAllLevelsAndBikes()
    {

        unlockAllLvls();
        unlockAllBikes();
    }

    /// <summary>
    /// Stops at the first locked bike; only when every bike is owned does it set the all-bikes
    /// flag, and it never clears it.
    /// </summary>
    void checkBikesPurchaseStatus()
    {
        for (int i = 0; i <= AllbikesSet.Length - 1; i++)
        {
            if (GameDataHandler.Instance.GameData.bikes[i] == 0)
            {
                return;
            }
        }
        GameDataHandler.Instance.GameData.allbikespurchasedSuccess = 1;
    }

	/// <summary>
	/// Hows the mny lvls unlocked.
	/// </summary>
	/// <param name="totLvlsUnlocked">Tot lvls unlocked.</param>
	public void HowmnyLvlsUnlocked (int totLvlsUnlocked)
	{
        // Reaching 15 counts as all levels bought, so the unlock buttons disable on the next start
        // even without a purchase.
        if (totLvlsUnlocked == 15)
        {
            GameDataHandler.Instance.GameData.allLvlsPurchasedSuccess = 1;
        }
        // Every lock, text and image array in sets needs at least totLvlsUnlocked entries; with 0
        // the loop is skipped and all levels stay locked.
        for (int i = 0; i < totLvlsUnlocked; i++)
        {
            locks_lvls[i].SetActive(false);
			sets.txt_howmanyRacers[i].color = myclr;
			sets.txt_Laps[i].color = myclr;
			sets.txt_playtxt[i].color = myclr;
			// Each open level gets an "L" label, then the last open one is set to "PLAY"; with 3
			// open the labels read L1, L2, PLAY.
			sets.txt_playtxt[i].text = "L" + (i+1);
			sets.txt_playtxt[totLvlsUnlocked-1].text = "PLAY";
			sets.alllvlImgs[i].color = myclr;
			sets.alllvlStrips[i].color = myclr;
            
            // Tints the stars of every open level; it repeats on each pass of the outer loop with
            // the same result.
            for (int j = 0; j < totLvlsUnlocked; j++)
            {
                for (int k = 0; k < sets.starsinactiv[j].imgs.Length; k++)
                {
                    sets.starsinactiv[j].imgs[k].color = myclr;
                }
            }
        }		
	}

    /// <summary>
    /// Scales the popup up to full size over one second after a 0.8 second delay with an elastic
    /// ease; it has to start from a smaller scale for this to show.
    /// </summary>
    public void PopUpEnableV (GameObject obj_popV)
	{
		iTween.ScaleTo (obj_popV, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", .8f, "easetype", iTween.EaseType.easeOutElastic));
	}


    /// <summary>
    /// Same call as the "moregames" case in ButtonName, for buttons wired to it directly.
    /// </summary>
    public void OpenMoreGames()
    {
        PluginManager.Instance.MoreGames(ServerDataHandler.Instance.CommonData.MoreGames);
    }

}

/// <summary>
/// Groups the level-card elements in the inspector; each array is indexed by level number, in step
/// with locks_lvls.
/// </summary>
[System.Serializable]
public class AllLvels
{
    public Text[] txt_howmanyRacers;
    public Text[] txt_Laps;
    public Text[] txt_playtxt;
    public Image[] alllvlImgs;
    public Image[] alllvlStrips;
    /// <summary>
    /// One entry per level, each holding that level's star images.
    /// </summary>
    public starDisImgs[] starsinactiv;
}

[System.Serializable]
public class starDisImgs
{
    public Image[] imgs;
}
