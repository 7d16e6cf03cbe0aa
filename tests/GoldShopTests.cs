/*
 * Checks gold packs bought through levelcheck and iapmanager, and the goldshop's timed buttons.
 * The static Store.pays switch decides whether the store completes purchases.
 */
using UnityEngine.Purchasing;
using Xunit;

public class GoldShopTests
{
    const string Scene = @"add lc levelcheck tag lc
add iap iapmanager
add gs goldshop";

    [Fact]
    public void EachPaidPackAddsItsOwnGoldAndShowsIt()
    {
        var h = Play.Run(Scene + "\nwait 0.1");
        var lc = h.Get<levelcheck>("lc");
        // Store.pays is static, so finally resets it and other tests keep a store that pays
        // nothing.
        Store.pays = true;
        try
        {
            h.Then("tap lc.buy500");
            Assert.Equal(500, lc.money);
            Assert.Equal("GOLD 500", lc.moneyText.text);
            Assert.True(h.On("lc.moneybox"));
            h.Then("tap lc.buy1000");
            Assert.Equal(1500, lc.money);
            Assert.Equal("GOLD 1500", lc.moneyText.text);
            h.Then("tap lc.buy3000");
            // Each pack adds its own amount: 500, then 1500, then 4500.
            Assert.Equal(4500, lc.money);
            Assert.Equal("GOLD 4500", lc.moneyText.text);
        }
        finally
        {
            Store.pays = false;
        }
    }

    [Fact]
    public void TheStoreAsItIsGivesNothingForAnyPack()
    {
        var h = Play.Run(Scene + "\nwait 0.1\ntap lc.buy500\ntap lc.buy1000\ntap lc.buy3000");
        Assert.Equal(0, h.Get<levelcheck>("lc").money);
        Assert.Equal("", h.Get<levelcheck>("lc").moneyText.text);
        Assert.False(h.On("lc.moneybox"));
    }

    [Fact]
    public void GoldShopShowsItsThreeButtonsASecondAfterItStartsAndAfterEachClose()
    {
        // The three buttons appear between 0.9 and 1.1 s after start, and again the same time
        // after each goldshopoff.
        var h = Play.Run(Scene + "\nwait 0.9");
        Assert.False(h.On("gs.goldbutton300") || h.On("gs.goldbutton1000") || h.On("gs.goldbutton3000"));
        h.Then("wait 0.2");
        Assert.True(h.On("gs.goldbutton300") && h.On("gs.goldbutton1000") && h.On("gs.goldbutton3000"));
        h.Then("tap gs.goldshopoff\nwait 0.9");
        Assert.False(h.On("gs.goldbutton300") || h.On("gs.goldbutton1000") || h.On("gs.goldbutton3000"));
        h.Then("wait 0.2");
        Assert.True(h.On("gs.goldbutton300") && h.On("gs.goldbutton1000") && h.On("gs.goldbutton3000"));
    }
}
