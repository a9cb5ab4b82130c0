/*
 * Sells store products by ID. PurchaseProduct asks the store billing, records products without
 * coins in GameData.PurchasedNonConsumableProducts, then hands the ID to PluginManager.onPurchase
 * to grant it. A refused purchase only shows a toast. Awake copies the InAppProducts array into
 * the products dictionary keyed by ProductID, which PurchaseProduct and onPurchase both read.
 */
using UnityEngine;
using System.Collections.Generic;

public class InappPurchaseHandler : MonoBehaviour
{
    public static InappPurchaseHandler Instance;

    // MenuManager buys by index: 0 no ads, 1 all levels, 2 all bikes, 3 all bikes and levels, 5 to 10
    // the coin packs 1 to 6. Products without coins are non-consumables.
    public InAppProduct[] InAppProducts =
    {
        new InAppProduct("noads", "$1.99", 0),
        new InAppProduct("unlockalllevels", "$2.99", 0),
        new InAppProduct("unlockallbikes", "$4.99", 0),
        new InAppProduct("unlockallbikesandlevels", "$5.99", 0),
        new InAppProduct("coins_0", "$0.49", 2000),
        new InAppProduct("coins_1", "$0.99", 5000),
        new InAppProduct("coins_2", "$1.99", 15000),
        new InAppProduct("coins_3", "$4.99", 50000),
        new InAppProduct("coins_4", "$9.99", 150000),
        new InAppProduct("coins_5", "$19.99", 400000),
        new InAppProduct("coins_6", "$49.99", 1200000)
    };

    /// <summary>
    /// Filled only in Awake, so lookups before Awake find nothing; if two products share a
    /// ProductID, the later one wins.
    /// </summary>
    public Dictionary<string, InAppProduct> products = new Dictionary<string, InAppProduct>();

    void Awake()
    {
        Instance = this;
        foreach (InAppProduct product in InAppProducts)
        {
            products[product.ProductID] = product;
        }
    }

    public void PurchaseProduct(string productId)
    {
        // Only a paid answer grants or records anything.
        if (StoreBilling.Purchase(productId))
        {
            // An ID missing from products throws KeyNotFoundException here.
            if (products[productId].coins == 0)
            {
                GameDataHandler.Instance.GameData.PurchasedNonConsumableProducts.Add(productId);
            }
            // onPurchase compares the ID with array positions 0 to 3 and treats every other ID as
            // a coin pack; coins_1, for example, adds 5000 coins.
            PluginManager.Instance.onPurchase(productId);
        }
        else
        {
            BigCodeLibHandler.Instance.ShowToast("Purchase failed");
        }
    }
}

[System.Serializable]
public class InAppProduct
{
    public string ProductID;
    public string price;
    public int coins;

    public InAppProduct(string productID, string price, int coins)
    {
        ProductID = productID;
        this.price = price;
        this.coins = coins;
    }
}
