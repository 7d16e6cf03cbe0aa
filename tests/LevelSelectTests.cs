/*
 * Covers levelcheck's stage choice, its locked and unlocked menu, its gold bonuses and costs, and
 * its reset, with levelnew on the l1 tag. The first test also uses selectscript and leveltext.
 * Tests set levelcheck fields, tap its methods, then read its gold text and which child objects
 * are on.
 */
using Xunit;

public class LevelSelectTests
{
    const string Scene = @"add lc levelcheck tag lc
add ln levelnew tag l1
wait 0.1";

    [Fact]
    public void AStageIsChosenPaidForAndTheMenuComesBackLockedUntilUnlocked()
    {
        var h = Play.Run(Scene + @"
add sel selectscript
link sel.levelvalues lc
add lt leveltext
tap lc.levelselected1
tap lt.lev1");
        var lc = h.Get<levelcheck>("lc");
        Assert.Equal(1, lc.level);
        // levelselected1 picks the stage after lc.level, here 1 from 0, and shows pack 1 and the
        // player buttons.
        Assert.True(h.On("lc.levelpack1") && h.On("lc.levelbox1") && h.On("lc.playerbuttononbox"));
        Assert.False(h.On("lc.MAINCAM") || h.On("lc.levelpack2") || h.On("lc.levelbox2"));
        h.Then("wait 1.9");
        Assert.Equal("LEVEL 1", h.Get<leveltext>("lt").levText2.text);
        h.Then("wait 0.2\ntap lc.finishbonus\ntap lc.buttons");
        Assert.Equal("", h.Get<leveltext>("lt").levText2.text);
        // finishbonus at level 1 pays 50 gold.
        Assert.Equal("GOLD 50", lc.moneyText.text);
        Assert.True(h.On("lc.LOCKbutton") && h.On("lc.MAINCAM"));
        Assert.False(h.On("lc.level1button"));
        h.Then("tap lc.UNLOCKING");
        Assert.True(h.On("lc.level1button") && h.On("lc.googlebox"));
        Assert.False(h.On("lc.LOCKbutton"));
        // After adreset the select screen reads "LEVEL: 2". Both shopon and goldshopon hide the
        // shop buttons.
        h.Then("tap sel.adreset\nwait 1.1");
        Assert.Equal("LEVEL: 2", h.Get<selectscript>("sel").leveltext.text);
        Assert.True(h.On("sel.shopbutton") && h.On("sel.goldshopbutton"));
        Assert.False(h.On("sel.playercont"));
        h.Then("tap sel.shopon\nwait 1.5");
        Assert.False(h.On("sel.shopbutton") || h.On("sel.goldshopbutton"));
        h.Then("tap sel.shopoff\ntap sel.goldshopon\nwait 1.5");
        Assert.False(h.On("sel.shopbutton") || h.On("sel.goldshopbutton"));
        h.Then("tap lc.levelselected1");
        Assert.True(h.On("lc.levelbox2"));
    }

    [Fact]
    public void EachStageChoosesItsBoxAndPackAndLocksTheMenuAfterwardsButStageFour()
    {
        for (int stage = 1; stage <= 6; stage++)
        {
            // With level one below the stage, levelselected1 chooses that stage. Level 3 gives box
            // 4 and pack 2.
            var h = Play.Run(Scene + "\nset lc.level " + (stage - 1) + "\ntap lc.levelselected1");
            for (int box = 1; box <= 6; box++) Assert.Equal(box == stage, h.On("lc.levelbox" + box));
            Assert.Equal(stage <= 3, h.On("lc.levelpack1"));
            Assert.Equal(stage >= 4, h.On("lc.levelpack2"));
            h.Then("tap lc.buttons");
            // Only stage 4 leaves the menu unlocked after buttons, and lockcheck locks it in every
            // case.
            Assert.Equal(stage != 4, h.On("lc.LOCKbutton"));
            Assert.Equal(stage == 4, h.On("lc.level1button"));
            h.Then("tap lc.lockcheck");
            Assert.True(h.On("lc.LOCKbutton"));
            Assert.False(h.On("lc.level1button"));
        }
    }

    [Fact]
    public void ResetScoresClearsGoldCountersLevelAndBothButtons()
    {
        var h = Play.Run(Scene + @"
tap lc.levelselected1
tap lc.moneycheat
tap lc.killed
tap lc.slayed
tap lc.buttons
tap lc.UNLOCKING
tap lc.resetscores");
        var lc = h.Get<levelcheck>("lc");
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, new[] { lc.money, lc.level, lc.zombiekills, lc.zombieslays, lc.lockcount });
        // The reset also puts levelnew back at levelcount 1, and with lockcount 0 lockcheck then
        // shows level1button.
        Assert.Equal(1, h.Get<levelnew>("ln").levelcount);
        Assert.False(h.On("lc.LOCKbutton") || h.On("lc.level1button"));
        h.Then("tap lc.lockcheck");
        Assert.True(h.On("lc.level1button"));
    }

    [Fact]
    public void LevelcheckPaysItsBonusesAndTakesItsCostsOnContacts()
    {
        // These are the finish bonuses for stages 1 to 6; the sixth pays nothing.
        int[] finish = { 50, 60, 100, 120, 140, 0 };
        for (int stage = 1; stage <= 6; stage++)
        {
            var h = Play.Run(Scene + "\nset lc.level " + stage + "\ntap lc.finishbonus");
            Assert.Equal(finish[stage - 1], h.Get<levelcheck>("lc").money);
        }
        var g = Play.Run(Scene + "\ntap lc.bonus1");
        var lc = g.Get<levelcheck>("lc");
        // Running totals: bonus1 gives 10, bonus2 adds 30, bonus3 adds 60, and moneyinc adds 120
        // to reach 220. hcost then takes 80 to leave 140, scost takes 100 to leave 40, and
        // moneycheat with cycost adds 2700.
        Assert.Equal(10, lc.money);
        g.Then("tap lc.bonus2");
        Assert.Equal(40, lc.money);
        g.Then("tap lc.bonus3");
        Assert.Equal(100, lc.money);
        g.Then("touch lc moneyinc");
        Assert.Equal(220, lc.money);
        g.Then("touch lc hcost");
        Assert.Equal("GOLD 140", lc.moneyText.text);
        g.Then("touch lc scost");
        Assert.Equal("GOLD 40", lc.moneyText.text);
        g.Then("tap lc.moneycheat\ntouch lc cycost");
        Assert.Equal("GOLD 2740", lc.moneyText.text);
    }
}
