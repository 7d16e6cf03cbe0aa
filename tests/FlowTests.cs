/*
 * Walks gamecontroll through its screens by tapping its select and ready methods, checking which
 * child objects are on after each delay. The path runs from the intro through game select, the
 * street fight, rank, cave, totals and credits back to the intro, and also into the shop. The
 * second test checks that the first room chosen wins and that a repeated cave tap does not restart
 * its delay.
 */
using Xunit;

public class FlowTests
{
    // The boxing game's scene: gamecontroll and shop on the gcont object, the intro title, the bars.
    public const string Scene = @"add title introanim,begintitle tag intro
add bars energybar tag healthbar
add zbar zombiebar tag zombiehealth
add gc gamecontroll,shop tag gcont
wait 0.1";

    [Fact]
    public void TheScreensFollowFromTheIntroThroughFightShopRankCaveAndTotalsBackToTheIntro()
    {
        var h = Play.Run(Scene + "\nwait 4");
        Assert.True(h.On("gc.startbutton"));
        // The select screen comes on between 1.45 and 1.55 s after gselect1, and its game boxes
        // come on 0.5 s later.
        h.Then("tap gc.gselect1\nwait 1.45");
        Assert.False(h.On("gc.selectscreen"));
        h.Then("wait 0.1");
        Assert.True(h.On("gc.selectscreen") && h.On("gc.boxergamebutton"));
        Assert.False(h.On("gc.introscreen") || h.On("gc.startbutton") || h.On("gc.streetfightbox"));
        h.Then("wait 0.5");
        Assert.True(h.On("gc.streetfightbox") && h.On("gc.magicbox") && h.On("gc.karatebox") && h.On("gc.startbox"));

        h.Then("tap gc.sfgame1\nwait 1.15");
        Assert.False(h.On("gc.selectscreen") || h.On("gc.maincamera"));
        Assert.True(h.On("gc.levelpack") && h.On("gc.healthbars"));
        h.Then("wait 0.5");
        Assert.True(h.On("bars.e20") && h.On("zbar.e20"));
        Assert.False(h.On("gc.streetfightbox") || h.On("gc.startbox"));

        h.Then("tap gc.performanceready\nwait 3.05");
        Assert.True(h.On("gc.performancescreen") && h.On("gc.maincamera"));
        Assert.False(h.On("gc.levelpack") || h.On("gc.healthbars"));
        h.Then("tap gc.caveready\nwait 1.05");
        Assert.True(h.On("gc.cavescreen"));
        Assert.False(h.On("gc.performancescreen"));
        h.Then("tap gc.scoreready\nwait 1.05");
        Assert.True(h.On("gc.scorescreen") && h.On("gc.totalscores"));
        Assert.False(h.On("gc.cavescreen"));
        h.Then("wait 3");
        Assert.True(h.On("gc.credits"));
        Assert.False(h.On("gc.totalscores"));
        h.Then("wait 3.2");
        Assert.True(h.On("gc.introscreen"));
        Assert.False(h.On("gc.scorescreen") || h.On("gc.credits"));

        // The level text reads "1" on the select screen and is cleared once the shop opens.
        h.Then("wait 3.8\ntap gc.gselect1\nwait 1.55");
        Assert.Equal("1", h.Get<gamecontroll>("gc").levText.text);
        h.Then("tap gc.SHOPREADY\nwait 1.05");
        Assert.True(h.On("gc.shopscreen") && h.On("gc.shopbackbutton"));
        Assert.False(h.On("gc.selectscreen") || h.On("gc.boxergamebutton"));
        Assert.Equal("", h.Get<gamecontroll>("gc").levText.text);
    }

    [Fact]
    public void OneRoomIsChosenUntilItsScreenOpensAndASecondCaveTapDelaysNothing()
    {
        // sfgame1 and SHOPREADY land in the same step: the fight opens and the shop never does.
        var h = Play.Run(Scene + "\ntap gc.gselect1\nwait 1.55\ntap gc.sfgame1\ntap gc.SHOPREADY\nwait 1.15");
        Assert.True(h.On("gc.healthbars"));
        Assert.False(h.On("gc.shopscreen"));
        // The cave screen is up 1.1 s after the first caveready, so the second tap at 0.5 s did
        // not push it back.
        h.Then("tap gc.caveready\nwait 0.5\ntap gc.caveready\nwait 0.6");
        Assert.True(h.On("gc.cavescreen"));
    }
}
