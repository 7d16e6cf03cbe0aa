/*
 * Runs the prize machine after a stage is won. It shows a push button with a countdown, rolls one
 * of eight prizes on a press, pays the prize into buttonsspecials, then closes to levelnew's
 * select screen. The machine is linked as its own pack and as levelnew's prizebox, so closing the
 * pack hides the machine object.
 */
using System.Linq;
using Xunit;

public class PrizeTests
{
    // The prize machine of a stage won: levelcheck, levelnew and buttonsspecials found by their tags,
    // the machine being its own pack (levelnew's prizebox).
    const string Scene = @"add lc levelcheck tag lc
add ln levelnew tag l1
add bsp buttonsspecials tag sbutton
add pm prizemachine
link pm.mpack pm
link ln.prizebox pm";

    /// <summary>
    /// The names follow the machine's count, so Prizes[count] is the prize shown.
    /// </summary>
    static readonly string[] Prizes = { "power", "speed", "health", "breakout", "time", "bad", "ill", "money" };

    [Fact]
    public void PressRollsOnePrizeAndTheMachineResetsThroughEndpack()
    {
        var h = Play.Run(Scene + "\nwait 4.4");
        Assert.False(h.On("pm.pushbutton"));
        h.Then("wait 0.2");
        // The button shows between 4.4 and 4.6 s, with the countdown at 7.
        Assert.True(h.On("pm.pushbutton") && h.On("pm.press") && !h.On("pm.loadingscreen"));
        Assert.True(h.On("pm.bannerplaybox") && h.On("pm.loadvidbox") && h.On("pm.rewardloadbox"));
        Assert.Equal("7", h.Get<prizemachine>("pm").timeText.text);

        // The second switchon adds no second go. The prize is revealed between 7.9 and 8.1 s after
        // the press.
        h.Then("wait 0.5\ntap pm.switchon\ntap pm.switchon\nwait 7.9");
        Assert.Equal(new[] { "go" }, h.Triggers("pm"));
        Assert.False(h.On("pm.press"));
        Assert.True(h.On("pm.explo") && !h.On("pm.pushbutton"));
        Assert.DoesNotContain(Prizes, p => h.On("pm." + p));

        h.Then("wait 0.2");
        int count = h.Get<prizemachine>("pm").count;
        Assert.InRange(count, 0, 7);
        Assert.Equal(new[] { "pm." + Prizes[count] }, Prizes.Select(p => "pm." + p).Where(h.On));
        Assert.True(h.On("pm.GOLDBEHIND"));
        Assert.Equal(new[] { "go", "idle" }, h.Triggers("pm"));

        h.Then("wait 8.7");
        // The machine closes 8.7 to 9 s after the reveal check, clearing the prizes, opening the
        // select screen and showing GOLD 0.
        Assert.True(h.On("pm") && h.On("pm.GOLDBEHIND"));
        h.Then("wait 0.3");
        Assert.False(h.On("pm"));
        Assert.DoesNotContain(Prizes.Append("explo").Append("GOLDBEHIND"), p => h.On("pm." + p));
        Assert.True(h.On("pm.loadingscreen") && h.On("pm.bannerkillbox"));
        Assert.True(h.On("ln.selectscreen") && h.On("lc.MAINCAM"));
        Assert.Equal("GOLD 0", h.Get<levelcheck>("lc").moneyText.text);
    }

    [Fact]
    public void EachRollGivesItsOwnPrize()
    {
        var h = Play.Run(Scene + "\nwait 0.1");
        var b = h.Get<buttonsspecials>("bsp");
        // Each prize has its own counter except "bad", which has none to read, and money is read
        // in steps of 120 gold.
        System.Func<int>[] gain =
        {
            () => b.powercount, () => b.speedcount, () => b.healthcount, () => b.breakplaycount,
            () => b.timecount, null, () => b.injurycount, () => b.money / 120,
        };
        for (int n = 0; n < 8; n++)
        {
            h.Then("set pm.count " + n + "\ntap pm.check");
            Assert.True(h.On("pm." + Prizes[n]), Prizes[n]);
            for (int k = 0; k < 8; k++)
                if (gain[k] != null) Assert.Equal(k <= n ? 1 : 0, gain[k]());
            // Each roll adds 1 to its own counter and keeps earlier ones at 1, while specialcount
            // rises by one per roll up to 5.
            Assert.Equal(n < 5 ? n + 1 : 5, b.specialcount);
        }
        Assert.True(h.On("bsp.moneyincbox"));
    }

    [Fact]
    public void UnpressedMachineTimesOutWithoutPrizeAndStartsAnewWhenShownAgain()
    {
        // Left unpressed, the machine lasts until about 12 s, then goes with no trigger and no
        // prize.
        var h = Play.Run(Scene + "\nwait 11.9");
        Assert.True(h.On("pm") && h.On("pm.pushbutton"));
        h.Then("wait 0.2");
        Assert.False(h.On("pm") || h.On("pm.pushbutton") || h.On("pm.GOLDBEHIND"));
        Assert.Empty(h.Triggers("pm"));
        Assert.Equal(0, h.Get<buttonsspecials>("bsp").specialcount);
        Assert.True(h.On("ln.selectscreen"));

        // Shown again, the machine restarts its clock, and the button returns after 4.6 s.
        h.Then("off ln.selectscreen\non pm\nwait 4.6");
        Assert.True(h.On("pm.pushbutton") && !h.On("pm.loadingscreen"));
        h.Then("tap pm.switchon\nwait 8.1");
        Assert.True(h.On("pm.GOLDBEHIND"));
    }
}
