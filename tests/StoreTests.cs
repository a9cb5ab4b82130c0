/*
 * Drives the store buttons and checks coins, level locks, bike ownership, button states and the
 * recorded non-consumable product IDs. Purchases come back unpaid unless StoreBilling.answerPaid
 * is set, because the SceneTest constructor resets that flag before each test. Coin purchases and
 * the video reward are checked against a balance seeded before start.
 */
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class StoreTests : SceneTest
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void PricesShowOnlyOnline(bool online)
    {
        // Both values are set before start: the placeholder shows whether the price text gets
        // overwritten when offline.
        Load(data =>
        {
            PluginManager.Instance.isInternetAvailable = online;
            MenuScene.objects["Cost3"].GetComponent<Text>().text = "...";
        });
        Assert.Equal(online ? "$5.99" : "...", menu.txt_costs[3].text);
        // Offline, this price text is expected never to be assigned at all, so it stays null.
        Assert.Equal(online ? "$49.99" : null, menu.txt_costs[10].text);
    }

    [Fact]
    public void UnpaidPurchasesGrantNothing()
    {
        Load();
        string[] buttons = { "pack1", "pack2", "pack3", "pack4", "pack5", "pack6", "noads", "UnlockallLevels", "Unlockallbikes", "UnlockallBikesandLevells" };
        Press(buttons);
        string printed = output.ToString();
        // Each of the ten presses must fail exactly once; the loop below expects each listed
        // product ID to be reported unpaid.
        Assert.Equal(10, printed.Split("Toast: Purchase failed").Length - 1);
        foreach (int i in new[] { 5, 6, 7, 8, 9, 10, 0, 1, 2, 3 })
            Assert.Contains("Store: " + InappPurchaseHandler.Instance.InAppProducts[i].ProductID + " not paid", printed);
        Assert.Equal("0", menu.txt_totalcoins.text);
        // A bike sum of 1 means only the starting bike is owned.
        Assert.True(menu.noadsBtn.activeSelf && menu.locks_lvls[1].activeSelf && Data.bikes.Sum() == 1);
        Assert.Empty(Data.PurchasedNonConsumableProducts);
    }

    [Fact]
    public void PaidPurchasesGrantTheirProducts()
    {
        Load();
        // Set after loading, so only the presses that follow are answered as paid.
        StoreBilling.answerPaid = true;
        Press("pack1", "pack6");
        Assert.Equal("1205000", menu.txt_totalcoins.text);
        Press("noads");
        Assert.False(menu.noadsBtn.activeSelf);
        Press("UnlockallLevels");
        Assert.True(menu.locks_lvls.All(l => !l.activeSelf) && menu.btns_unlockAllLvls.All(b => !b.GetComponent<Button>().interactable));
        // With only levels unlocked, the combined bikes-and-levels button stays usable; it is
        // disabled once bikes are unlocked as well.
        Assert.True(menu.unlockAllLAndB_Btn.GetComponent<Button>().interactable);
        // Two moves land on bike 2, so the checks below cover that bike's start, buy and share
        // buttons.
        Press("Nextbike", "Nextbike", "Unlockallbikes");
        Assert.True(Data.bikes.All(b => b == 1) && menu.btn_raceStart.gameObject.activeSelf && !menu.btnBuy.activeSelf && !menu.btnshare.activeSelf);
        Assert.True(menu.btns_unlockAllBikes.All(b => !b.GetComponent<Button>().interactable));
        Assert.False(menu.unlockAllLAndB_Btn.GetComponent<Button>().interactable);
        // IDs are recorded in lowercase and in the order they were bought.
        Assert.Equal(new[] { "noads", "unlockalllevels", "unlockallbikes" }, Data.PurchasedNonConsumableProducts);
    }

    [Fact]
    public void PaidBikesAndLevelsGrantsBoth()
    {
        Load();
        StoreBilling.answerPaid = true;
        Press("UnlockallBikesandLevells");
        Assert.True(menu.locks_lvls.All(l => !l.activeSelf) && Data.bikes.All(b => b == 1));
        Assert.False(menu.unlockAllLAndB_Btn.GetComponent<Button>().interactable);
        Assert.Equal(new[] { "unlockallbikesandlevels" }, Data.PurchasedNonConsumableProducts);
    }

    [Fact]
    public void RecordedProductsAreGrantedAtStart()
    {
        // Products already recorded before start are applied without any purchase.
        Load(data => data.PurchasedNonConsumableProducts.AddRange(new[] { "noads", "unlockalllevels" }));
        Assert.False(menu.noadsBtn.activeSelf);
        Assert.True(menu.locks_lvls.All(l => !l.activeSelf));
        Assert.Equal("PLAY", menu.sets.txt_playtxt[14].text);
    }

    [Fact]
    public void BuyingABikeTakesItsPrice()
    {
        Load(data => data.myGameCoins = 60000);
        Press("Nextbike", "Nextbike");
        menu.BuySelectedBike();
        // 60000 - 10000 shows that bike 2 costs 50000.
        Assert.Equal("10000", menu.txt_totalcoins.text);
        Assert.True(Data.bikes[2] == 1 && Data.selectedbike == 2 && menu.btn_raceStart.gameObject.activeSelf && !menu.btnBuy.activeSelf);
        Press("Nextbike");
        menu.BuySelectedBike();
        Assert.Contains("Toast: No enogh coins", output.ToString());
        // Bike 3 costs more than the remaining 10000, so the coins, its ownership and the selected
        // bike all stay unchanged.
        Assert.True(Data.myGameCoins == 10000 && Data.bikes[3] == 0 && Data.selectedbike == 2 && menu.btnBuy.activeSelf);
    }

    [Fact]
    public void WatchingTheVideoGives500Coins()
    {
        Load(data => data.myGameCoins = 100);
        Press("watchvedio");
        // 100 seeded plus the 500 reward gives 600.
        Assert.Equal("600", menu.txt_totalcoins.text);
    }
}
