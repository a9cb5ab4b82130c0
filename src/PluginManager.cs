/*
 * Grants purchases and rewarded-video rewards by calling MenuManager._inst, and opens links. Awake
 * sets the static Instance and reads internet reachability once.
 */
using UnityEngine;

public class PluginManager : MonoBehaviour
{
    public static PluginManager Instance;

    public bool isInternetAvailable;

    void Awake()
    {
        Instance = this;
        // Read only once, in Awake; later changes in connectivity do not update this flag.
        isInternetAvailable = Application.internetReachability != NetworkReachability.NotReachable;
    }

    /// <summary>
    /// Grants a paid product.
    /// </summary>
    public void onPurchase(string productkey)
    {
        // The first four IDs are matched by array position, so reordering InAppProducts changes
        // which unlock each product grants.
        InAppProduct[] allProducts = InappPurchaseHandler.Instance.InAppProducts;
        if (productkey == allProducts[0].ProductID)
        {
            MenuManager._inst.noadsBtn.SetActive(false);
        }
        else if (productkey == allProducts[1].ProductID)
        {
            MenuManager._inst.unlockAllLvls();
        }
        else if (productkey == allProducts[2].ProductID)
        {
            MenuManager._inst.unlockAllBikes();
        }
        else if (productkey == allProducts[3].ProductID)
        {
            MenuManager._inst.UnlockAllLevelsAndBikes();
        }
        else
        {
            // Every other key is treated as a coin pack, and its coins value is added, so coins_2
            // gives 15000; a key not in products throws.
            MenuManager._inst.totalcoinsUpdate(InappPurchaseHandler.Instance.products[productkey].coins);
        }
    }

    public void MoreGames(string url)
    {
        Application.OpenURL(url);
    }

    public void ShowRewardedVideoAd(int zone, string reward)
    {
        AdNetwork.ShowRewardedVideo(zone, watched =>
        {
            // Only a fully watched video with the exact tag Reward500 adds 500 coins; any other
            // tag grants nothing.
            if (watched && reward == "Reward500")
            {
                MenuManager._inst.totalcoinsUpdate(500);
            }
        });
    }
}
