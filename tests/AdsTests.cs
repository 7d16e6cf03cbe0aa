/*
 * Checks the ad, reward-video and shop scripts by building scenes from Host command lines with
 * Play.Run, continuing them with Then, and asserting which placeholders are on. Banners are
 * counted through the static StandInAdsClient.banners. Console output is captured to count how
 * many banners were shown and destroyed.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Common;
using Xunit;

public class AdsTests
{
    // The ads stand-in prints one console line per step; this gathers them while a test runs.
    static string[] Printed(Action run)
    {
        TextWriter old = Console.Out;
        StringWriter lines = new StringWriter();
        Console.SetOut(lines);
        try { run(); }
        finally { Console.SetOut(old); }
        // Splitting on newlines and then trimming also drops any carriage return, so lines compare
        // exactly whatever the line ending.
        return lines.ToString().Split('\n').Select(l => l.Trim()).ToArray();
    }

    [Fact]
    public void StartUpInitialisesTheAdsAndTheTestBannersShowAndGo()
    {
        // The banner count is static and shared with every other test, so each check is made
        // relative to its value before this scene was built.
        int before = StandInAdsClient.banners;
        play.Host h = null;
        string[] lines = Printed(() => h = Play.Run("add mi mobileinit\nadd g googleadtest\nadd g2 googleadtest2\nwait 0.1"));
        Assert.Contains("ads: started (YOUR_ADMOB_APP_ID)", lines);
        Assert.Equal(before + 2, StandInAdsClient.banners);
        h.Then("tap g.adkill");
        Assert.Equal(before + 1, StandInAdsClient.banners);
        // The object is destroyed directly rather than by a command. The count is checked only
        // after the following wait has let the engine run.
        UnityEngine.Object.Destroy(h.scene["g2"]);
        h.Then("wait 0.02");
        Assert.Equal(before, StandInAdsClient.banners);
    }

    [Fact]
    public void LoadingScreenRefreshesOneBannerAtItsMarksThenOpensTheSelectScreen()
    {
        int before = StandInAdsClient.banners;
        play.Host h = null;
        int[] shown = new int[5], destroyed = new int[5];
        string[] steps = { "add am adsmanager\nadd load loadingscript\nwait 0.1", "wait 1.5", "wait 9", "wait 10", "wait 9.3" };
        for (int i = 0; i < steps.Length; i++)
        {
            // Step 0 builds the scene and later steps continue it. Printed runs the lambda at
            // once, so the captured i is still the current step.
            string[] lines = Printed(() => h = i == 0 ? Play.Run(steps[0]) : h.Then(steps[i]));
            shown[i] = lines.Count(l => l == "ads: banner shown");
            destroyed[i] = lines.Count(l => l == "ads: banner destroyed");
            Assert.Equal(before + 1, StandInAdsClient.banners);
            Assert.False(h.On("load.selectscreen"));
        }
        // The first step shows one banner. The next three steps, ending at 1.6, 10.6 and 20.6
        // seconds, each destroy it and show a new one, keeping one on screen. The step ending at
        // 29.9 seconds changes nothing, and the select screen is open by 30.4.
        Assert.Equal(new[] { 1, 1, 1, 1, 0 }, shown);
        Assert.Equal(new[] { 0, 1, 1, 1, 0 }, destroyed);
        h.Then("wait 0.5");
        Assert.True(h.On("load.selectscreen") && h.On("load.level1button") && h.On("load.SHOPbutton") && h.On("load.playerbuttonsbox"));
        Assert.False(h.On("load.loadscreen"));
    }

    [Fact]
    public void ALoadedVideoRewardsOnceAndTheRewardBoxPaysAHundredGold()
    {
        var h = Play.Run("add lc levelcheck tag lc\nadd rv rewardvids\nwait 0.1\ntouch rv rewardload");
        Assert.True(h.On("rv.loadbox"));
        h.Then("tap rv.showreward");
        Assert.True(h.On("rv.rewardbox"));
        h.Then("off rv.rewardbox\ntap rv.showreward");
        Assert.False(h.On("rv.rewardbox"));
        h.Then("tap rv.loadrewardad\ntap rv.showreward");
        Assert.True(h.On("rv.rewardbox"));
        h.Then("touch lc rewardbox");
        Assert.Equal(100, h.Get<levelcheck>("lc").money);
        Assert.Equal("GOLD 100", h.Get<levelcheck>("lc").moneyText.text);
        Assert.True(h.On("lc.moneybox"));
        h.Then("off rv.rewardbox\nadd rv2 rewardvids\nwait 0.1");
        UnityEngine.Object.Destroy(h.scene["rv"]);
        h.Then("wait 0.02\ntap rv2.loadrewardad\ntap rv2.showreward");
        Assert.True(h.On("rv2.rewardbox"));
        Assert.False(h.On("rv.rewardbox"));
    }

    [Fact]
    public void TheShopOffersTheBonusOnlyAfterAVideoWasLoaded()
    {
        var h = Play.Run(@"add lc levelcheck tag lc
add ss shopscript
link ss.levelvalues lc
tap ss.shopoff
wait 0.6");
        Assert.False(h.On("ss.bonuscollectbutton"));
        h.Then("touch lc loadedbox\nwait 0.6");
        Assert.False(h.On("ss.bonuscollectbutton"));
        h.Then("tap ss.shopoff\nwait 0.05");
        Assert.False(h.On("ss.bonuscollectbutton"));
        h.Then("wait 0.1");
        Assert.True(h.On("ss.bonuscollectbutton") && h.On("ss.selectscreen") && h.On("ss.shopbutton"));
        h.Then("tap ss.rewardaccepted");
        Assert.False(h.On("ss.bonuscollectbutton"));
    }
}
