using UnityEngine.Purchasing;
using Xunit;

public class GoldShopTests
{
    [Fact]
    public void PaidPurchasesAddTheirGoldAndAnUnpaidOneNothing()
    {
        var h = Play.Run(@"add lc levelcheck tag lc
add iap iapmanager
add gs goldshop
wait 1.1");
        Assert.True(h.On("gs.goldbutton300") && h.On("gs.goldbutton1000") && h.On("gs.goldbutton3000"));
        h.Then("tap lc.buy500");
        Assert.Equal(0, h.Get<levelcheck>("lc").money);
        Assert.False(h.On("lc.moneybox"));
        Store.pays = true;
        try
        {
            h.Then("tap lc.buy500\ntap lc.buy1000\ntap lc.buy3000");
        }
        finally
        {
            Store.pays = false;
        }
        Assert.Equal(4500, h.Get<levelcheck>("lc").money);
        Assert.Equal("GOLD 4500", h.Get<levelcheck>("lc").moneyText.text);
        Assert.True(h.On("lc.moneybox"));
    }
}
