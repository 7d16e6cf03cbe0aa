/*
 * Covers the two ways specials are bought and used: shop charges its own money field, while
 * buttonsspecials reads gold from levelcheck and sends each price back to it. Both are checked by
 * tapping buy buttons and reading money, counts, count texts and the coloured markers. After
 * buying, the specials are used on playerboxer, which changes its count and powertypecount. The
 * Boxer scene supplies the objects the spending side needs.
 */
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Shared scene: levelcheck, playerboxer, energybar and buttonsspecials, each with a tag, and
    /// buttonsspecials linked to levelcheck through levelvalues.
    /// </summary>
    const string Boxer = @"add lc levelcheck tag lc
add b playerboxer tag boxer
add e energybar tag healthbar
add bs buttonsspecials tag sbutton
link bs.levelvalues lc";

    [Fact]
    public void PowerUpsAreBoughtWithGoldThenShownAndSpentOnTheBoxer()
    {
        // 700 gold buys one of each: 80 + 100 + 100 + 300 + 100 = 680, leaving 20, and
        // specialstotal counts the five items.
        var h = Play.Run(Boxer + @"
add s shop
set s.money 700
wait 0.1
tap s.shopon
tap s.health
tap s.speed
tap s.power
tap s.cyclone
tap s.breakout
wait 0.1");
        var s = h.Get<shop>("s");
        Assert.Equal(20, s.money);
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 5 }, new[] { s.healthcount, s.speedcount, s.powercount, s.cyclonecount, s.breakcount, s.specialstotal });
        Assert.Equal("1", s.cycloneText.text);
        Assert.True(h.On("s.greenhealth") && h.On("s.greencyclone") && h.On("s.greenbreak"));
        // The power button text is "x" followed by the number of power specials held.
        h.Then("tap s.switchonspecials\ntap s.buttonchanger\nwait 0.1");
        Assert.True(h.On("s.selectbutton") && h.On("s.healthbutton"));
        Assert.Equal("x1", s.powerbuttonText.text);
        // From count 10 the health special leaves the boxer at 4; cyclonechecked is tapped before
        // cycloneused, and after health, speed and cyclone are used specialstotal falls from 5 to
        // 2.
        h.Then("set b.count 10\ntap s.healthused\ntap s.speedused\ntap s.cyclonechecked\ntap s.cycloneused\nwait 0.1");
        Assert.Equal(4, h.Get<playerboxer>("b").count);
        Assert.True(h.On("b.lightningbox1") && h.On("s.powerring"));
        Assert.Equal(2, h.Get<playerboxer>("b").powertypecount);
        Assert.Equal(new[] { 0, 0, 0, 2 }, new[] { s.healthcount, s.speedcount, s.cyclonecount, s.specialstotal });
        Assert.Equal("x0", s.powerbuttonText.text);
        // buttonchanger steps whichspecialson through the specials; with the earlier tap this
        // makes five steps, landing on 5 (break), and one more wraps back to 1.
        h.Then("tap s.buttonchanger\ntap s.buttonchanger\ntap s.buttonchanger\ntap s.buttonchanger\nwait 0.1");
        Assert.Equal(5, s.whichspecialson);
        Assert.True(h.On("s.breakbutton"));
        h.Then("tap s.buttonchanger");
        Assert.Equal(1, s.whichspecialson);
    }

    [Fact]
    public void PricesAreTakenOnlyWhenTheGoldCoversThem()
    {
        // shop: health 80, speed, power and break 100, cyclone 300; one short of each buys nothing
        // and shows the red marker.
        string[] items = { "health", "speed", "power", "cyclone", "breakout" };
        // Each price matches the item at the same index; the first run gives one gold less than
        // the price.
        int[] prices = { 80, 100, 100, 300, 100 };
        for (int i = 0; i < items.Length; i++)
        {
            var h = Play.Run("add s shop\nset s.money " + (prices[i] - 1) + "\ntap s." + items[i] + "\nwait 0.1");
            Assert.Equal(prices[i] - 1, h.Get<shop>("s").money);
            Assert.Equal(0, h.Get<shop>("s").specialstotal);
            // The break item's objects are named without "out", so breakout maps to the redbreak
            // marker.
            string marker = "s.red" + items[i].Replace("breakout", "break");
            Assert.True(h.On(marker));
            // After a second, the exact price buys the item, spending all the gold and turning the
            // red marker off.
            h.Then("set s.money " + prices[i] + "\nwait 1\ntap s." + items[i] + "\nwait 0.1");
            Assert.Equal(0, h.Get<shop>("s").money);
            Assert.Equal(1, h.Get<shop>("s").specialstotal);
            Assert.False(h.On(marker));
        }
        // buttonsspecials reads the gold from levelcheck and sends each price back to it by its
        // cost box: health 80, speed/power/break 100, cyclone 300; short gold buys nothing.
        var g = Play.Run(Boxer + "\nset lc.money 299\nwait 0.1\ntouch bs moeychecker\ntap bs.cycloneinc");
        var bs = g.Get<buttonsspecials>("bs");
        Assert.Equal(new[] { 299, 0 }, new[] { bs.money, bs.specialcount });
        Assert.False(g.On("bs.cycostbox"));
        // Health at 80 leaves 219 in buttonsspecials, and levelcheck shows the same 219 after the
        // hcost contact.
        g.Then("tap bs.healthinc\ntouch lc hcost");
        Assert.Equal(new[] { 219, 219, 1 }, new[] { bs.money, g.Get<levelcheck>("lc").money, bs.specialcount });
        Assert.True(g.On("bs.hcostbox"));
        // 99 is one short of speed, power and break, and 79 one short of health, so none of the
        // four taps buys anything.
        g.Then("set bs.money 99\ntap bs.speedinc\ntap bs.powerinc\ntap bs.breakinc\nset bs.money 79\ntap bs.healthinc");
        Assert.Equal(new[] { 79, 1 }, new[] { bs.money, bs.specialcount });
        Assert.False(g.On("bs.scostbox"));
        // Exactly 300 buys the cyclone down to 0 gold, and exactly 100 then buys break, which
        // lights the same scostbox as speed.
        g.Then("set bs.money 300\ntap bs.cycloneinc");
        Assert.Equal(new[] { 0, 2 }, new[] { bs.money, bs.specialcount });
        Assert.True(g.On("bs.cycostbox"));
        g.Then("set bs.money 100\ntap bs.breakinc");
        Assert.Equal(new[] { 0, 3 }, new[] { bs.money, bs.specialcount });
        Assert.True(g.On("bs.scostbox"));
    }

    [Fact]
    public void StageSpecialsCycleOneAtATimeAndSpendOnTheBoxer()
    {
        // 400 gold buys health (80) and speed (100); the pon contact then shows the stage special
        // changer.
        var h = Play.Run(Boxer + @"
set lc.money 400
wait 0.1
touch bs moeychecker
tap bs.healthinc
tap bs.speedinc
set b.count 10
touch bs pon");
        var bs = h.Get<buttonsspecials>("bs");
        Assert.True(h.On("bs.changer") && h.On("bs.health"));
        Assert.Equal("1", bs.gamespecials.text);
        // Lowering health and running specialscheck uses it on the boxer, taking count from 10 to
        // 4, and moves the changer on to speed.
        h.Then("tap bs.healthdec\ntap bs.specialscheck");
        Assert.Equal(4, h.Get<playerboxer>("b").count);
        Assert.True(h.On("bs.speed"));
        Assert.False(h.On("bs.health"));
        // Using the last special held sets powertypecount to 2 and hides the changer.
        h.Then("tap bs.speeddec\ntap bs.specialscheck");
        Assert.Equal(2, h.Get<playerboxer>("b").powertypecount);
        Assert.False(h.On("bs.changer") || h.On("bs.speed"));
        // After poff, buttonsspecials money reads 400, e20 is on and ebar is off.
        h.Then("touch bs poff");
        Assert.Equal(400, bs.money);
        Assert.True(h.On("bs.e20"));
        Assert.False(h.On("bs.ebar"));
    }
}
