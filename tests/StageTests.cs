/*
 * Runs the stage mode: levelcheck opens a stage box, levelnew tracks the stage number, the kills
 * still needed, the clock and the bonuses, and each levelbox type runs its waves from a clone of
 * the zombiepack template. Kills are reported by tapping lc.deathcheck and time passes through
 * waits. The tests cover a full stage 1 win, the quota and time bonus rules for every stage,
 * losses when the last wave runs out, and the final win sequence. levelnew2 is checked on its own
 * as a single stage with three waves.
 */
using play;
using UnityEngine;
using Xunit;

public class StageTests
{
    // levelcheck and levelnew with stage boxes 1 and 2 (each box its own pack object: off until
    // chosen), and the zombie pack prefab zpT (a template kept off).
    const string Scene = @"add lc levelcheck tag lc
add ln levelnew tag l1
set ln.levelcount 1
link ln.lpack lc.levelpack1
add zpT zombiepack tag zpack
off zpT
add lb1 levelbox
off lb1
link lb1.zombiepack zpT
link lb1.lpack lb1
link lc.levelbox1 lb1
add lb2 levelbox2
off lb2
link lb2.zombiepack zpT
link lb2.lpack lb2
link lc.levelbox2 lb2";

    /// <summary>
    /// Kills needed to win stages 1 to 6; zombText starts at the quota and counts down to 1 before
    /// the winning kill.
    /// </summary>
    static readonly int[] quotas = { 5, 6, 10, 12, 14, 17 };

    [Fact]
    public void StageOneRunsItsWavesAndAWinPaysTheQuotaAndTimeBonusesThenTheNextStageOpens()
    {
        // Choosing stage 1 turns on box 1 and levelpack1; after 0.1 seconds the template has been
        // cloned under the zpack tag and zombText shows the quota of 5.
        var h = Play.Run(Scene + "\ntap lc.levelselected1");
        var ln = h.Get<levelnew>("ln");
        var lc = h.Get<levelcheck>("lc");
        Assert.True(h.On("lb1") && h.On("lc.levelpack1"));
        h.Then("wait 0.1");
        Assert.Equal("zpT(Clone)", GameObject.FindWithTag("zpack").name);
        Assert.Equal("5", ln.zombText.text);
        // FIGHT shows at 3 seconds and zombie z1 3.2 seconds later; 41.5 seconds after that the
        // box count is 5, z6 is on, endcount is 1 and the clock text reads 19.
        h.Then("wait 3");
        Assert.True(h.On("lb1.FIGHT"));
        h.Then("wait 3.2");
        Assert.True(h.On("zpT.z1"));
        h.Then("wait 41.5");
        Assert.Equal(5, h.Get<levelbox>("lb1").count);
        Assert.True(h.On("zpT.z6"));
        Assert.Equal(1, ln.endcount);
        Assert.Equal("19", h.Get<levelbox>("lb1").time1Text.text);

        // Four kills leave one to go; the fifth wins, paying the 60 time bonus plus 50 more for
        // 110, recording 5 kills and moving levelcount to 2.
        h.Then("tap lc.deathcheck\ntap lc.deathcheck\ntap lc.deathcheck\ntap lc.deathcheck");
        Assert.Equal("1", ln.zombText.text);
        Assert.False(h.On("ln.justwonbox"));
        h.Then("tap lc.deathcheck");
        Assert.True(h.On("ln.justwonbox") && h.On("ln.missioncomp") && h.On("ln.bonus60"));
        Assert.Equal(60 + 50, lc.money);
        Assert.Equal(5, lc.zombiekills);
        Assert.Equal(2, ln.levelcount);
        // A kill reported after the win changes neither the stage nor the money.
        h.Then("tap lc.deathcheck");
        Assert.Equal((2, 110), (ln.levelcount, lc.money));
        h.Then("touch lb1 just");
        Assert.Equal("COOL", h.Get<levelbox>("lb1").time1Text.text);
        h.Then("wait 3.5");
        Assert.True(h.On("ln.switchoffbox") && h.On("lc.playerbuttonoffbox"));
        Assert.False(h.On("ln.bonus60"));
        // poff turns off the stage box and removes the zombie pack clone; the prize box shows a
        // second later.
        h.Then("touch lb1 poff");
        Assert.False(h.On("lb1"));
        Assert.Null(GameObject.FindWithTag("zpack"));
        h.Then("wait 1");
        Assert.True(h.On("ln.prizebox"));
        Assert.False(h.On("ln.missioncomp"));

        // With levelcount now 2, choosing the stage again opens box 2 with a quota of 6.
        h.Then("tap ln.endpack\ntap lc.levelselected1\nwait 0.1");
        Assert.True(h.On("lb2"));
        Assert.Equal("6", ln.zombText.text);
    }

    [Fact]
    public void KillQuotasWinEachStageAndMoveOnToTheNext()
    {
        var h = Play.Run(Scene + "\nwait 0.02");
        var ln = h.Get<levelnew>("ln");
        for (int level = 1; level <= 6; level++)
        {
            // deathcount is set two below the quota, so one deathcheck leaves 1 to go and the next
            // wins; spacecount is 1 from stage 4 on.
            h.Then($"set ln.levelcount {level}\nset ln.spacecount {(level < 4 ? 0 : 1)}\nset ln.deathcount {quotas[level - 1] - 2}\n" +
                "off ln.justwonbox\ntap lc.deathcheck");
            Assert.Equal((level, "1"), (level, ln.zombText.text));
            Assert.False(h.On("ln.justwonbox"));
            h.Then("tap lc.deathcheck");
            Assert.True(h.On("ln.justwonbox"));
            // With spacecount 0, a win at stage 3 sets levelcount back to 1; every other win here
            // adds one.
            Assert.Equal((level, level == 3 ? 1 : level + 1), (level, ln.levelcount));
        }
    }

    [Fact]
    public void TimeBonusesPaySixtyThirtyOrTenByTheClockAtTheWin()
    {
        var h = Play.Run(Scene + "\nwait 0.02");
        var lc = h.Get<levelcheck>("lc");
        int money = 0;
        // More than 15 seconds left pays 60, more than 10 pays 30, more than 5 pays 10; exactly
        // 15, 10 or 5 pays nothing, and money grows only by these bonuses.
        foreach (var (left, bonus) in new[] { ("15.01", 60), ("15", 0), ("14.99", 30), ("10", 0), ("9.99", 10), ("5", 0), ("5.01", 10) })
        {
            h.Then($"set ln.levelcount 1\nset ln.deathcount 4\nset ln.timeleft {left}\ntap lc.deathcheck");
            money += bonus;
            Assert.Equal((left, money), (left, lc.money));
        }
    }

    [Fact]
    public void EachStageBoxShowsItsQuotaAndATimeContactAddsTenSecondsToBothClocks()
    {
        // One box type per stage; levelnew alone picks the quota from levelcount.
        string[] boxes = { "levelbox", "levelbox2", "levelbox3", "levelbox4", "levelbox5", "levelbox6" };
        for (int level = 1; level <= 6; level++)
        {
            var h = Play.Run($"add lc levelcheck tag lc\nadd ln levelnew tag l1\nset ln.levelcount {level}\n" +
                $"add zpT zombiepack tag zpack\noff zpT\nadd lb {boxes[level - 1]}\nlink lb.zombiepack zpT\nwait 0.1");
            var ln = h.Get<levelnew>("ln");
            Assert.Equal((level, quotas[level - 1].ToString()), (level, ln.zombText.text));
            float before = ln.timeleft;
            // The time contact adds 10 seconds to levelnew's clock and leaves the pack clone's
            // timeleft at 10.
            h.Then("touch lb time");
            Assert.Equal((level, before + 10f), (level, ln.timeleft));
            Assert.Equal(10f, GameObject.FindWithTag("zpack").GetComponent<zombiepack>().timeleft);
        }
    }

    [Fact]
    public void ALastWaveThatRunsOutIsALoss()
    {
        // With no kills, stage 1 runs out after 67.2 seconds and ends in game over with the player
        // buttons switched off.
        var h = Play.Run(Scene + "\ntap lc.levelselected1\nwait 67.2");
        Assert.True(h.On("ln.gameover") && h.On("ln.switchoffbox"));
        Assert.True(h.On("lc.playerbuttonoffbox"));
        Assert.False(h.On("ln.justwonbox"));
        // After another 6.5 seconds the game returns to the select screen with the lock button and
        // no performance screen.
        h.Then("wait 6.5");
        Assert.False(h.On("ln.gameover"));
        Assert.False(h.On("lc.levelpack1"));
        Assert.True(h.On("ln.selectscreen") && h.On("lc.LOCKbutton"));
        Assert.False(h.On("lc.performancescreen"));
    }

    [Fact]
    public void AnUnwonLastWaveEndsInALossButAWonOneNever()
    {
        string[] boxes = { "levelbox", "levelbox2", "levelbox3", "levelbox4", "levelbox5", "levelbox6" };
        // Per box type, the count that puts it on its last wave; with timeoncount 1 the last
        // wave's clock is running.
        int[] last = { 5, 3, 3, 4, 3, 3 };
        for (int level = 1; level <= 6; level++)
        {
            string scene = $"add lc levelcheck tag lc\nadd ln levelnew tag l1\nadd zpT zombiepack tag zpack\noff zpT\n" +
                $"add lb {boxes[level - 1]}\nlink lb.zombiepack zpT\nwait 0.1\nset lb.count {last[level - 1]}\nset lb.timeoncount 1\n";
            // Two seconds left on the last wave runs out into game over; with 30 seconds and a
            // just contact no game over follows within 11 seconds.
            var lost = Play.Run(scene + "set lb.timeleft 2\nwait 2.5");
            Assert.True(lost.On("ln.gameover"), boxes[level - 1]);
            var won = Play.Run(scene + "set lb.timeleft 30\ntouch lb just\nwait 11");
            Assert.False(won.On("ln.gameover"), boxes[level - 1]);
        }
    }

    [Fact]
    public void WinningTheLastStageShowsTheWinThenTheThanksAndTheRankScreen()
    {
        // Stage 6 with spacecount 1 and deathcount 16, one below its quota of 17, so a single
        // deathcheck wins the last stage.
        var h = Play.Run(Scene + "\nadd win winscript\noff win\nlink win.wpack win\nlink ln.winbox win\n" +
            "set ln.spacecount 1\nset ln.levelcount 6\nset ln.deathcount 16\nwait 0.02\ntap lc.deathcheck\nwait 4.1");
        var ln = h.Get<levelnew>("ln");
        Assert.True(h.On("win"));
        Assert.False(h.On("ln.prizebox"));
        // After 4.1 seconds the win box shows instead of the prize box, and levelcount has become
        // 4.
        Assert.Equal(4, ln.levelcount);
        h.Then("wait 0.1");
        Assert.Equal(new[] { "on" }, h.Triggers("win"));
        // 20 seconds later the thanks shows and the win box is off; 5 seconds after that the
        // performance screen opens.
        h.Then("wait 20");
        Assert.True(h.On("win.thank"));
        Assert.False(h.On("win"));
        h.Then("wait 5");
        Assert.True(h.On("lc.performancescreen"));
    }

    [Fact]
    public void TheSingleLevelOfLevelnew2SpawnsThreeWavesAndWinsOnSixKills()
    {
        // levelnew2 finds the other objects through their tags and runs its single stage without
        // any select step.
        var h = Play.Run(@"add lc levelcheck tag lc
add sb buttonsspecials tag sbutton
add bx playerboxer tag boxer
add blr boxerleftright tag boxerlr
add zp zombiepack tag zpack
add l2 levelnew2
wait 2.8");
        Assert.True(h.On("l2.FIGHT"));
        h.Then("wait 3.6");
        Assert.True(h.On("zp.z1") && h.On("zp.z2"));
        h.Then("wait 1.6");
        Assert.Equal("11", h.Get<levelnew2>("l2").time1Text.text);
        // Six kills win: five leave the mission open, the sixth shows it complete with the 30
        // bonus paid to levelcheck.
        h.Then("tap l2.deathcheck\ntap l2.deathcheck\ntap l2.deathcheck\ntap l2.deathcheck\ntap l2.deathcheck");
        Assert.False(h.On("l2.missioncomp"));
        h.Then("tap l2.deathcheck");
        Assert.True(h.On("l2.missioncomp") && h.On("l2.bonus30"));
        Assert.Equal(30, h.Get<levelcheck>("lc").money);
        // 5.1 seconds after the win the zombie pack is gone and the restart button shows; 8
        // seconds later it is still there and no performance screen has opened.
        h.Then("wait 5.1");
        Assert.Null(GameObject.FindWithTag("zpack"));
        Assert.True(h.On("l2.restartbutton"));
        h.Then("wait 8");
        Assert.True(h.On("l2.restartbutton"));
        Assert.False(h.On("lc.performancescreen"));
    }
}
