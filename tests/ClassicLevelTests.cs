/*
 * Drives the classic zombie level through the play script host. Each test builds the shared scene,
 * lets level1 run or changes it with taps and sets, then reads its counters, texts and switched
 * objects. The tests cover the opening, kill quotas, round timing, speed and time bonuses, game
 * over, slow motion and the slay counter. Because the boxer and pack prefabs are linked into
 * level1, the tests can spot a fresh copy by the "(Clone)" name it gets when found by tag.
 */
using play;
using UnityEngine;
using Xunit;

public class ClassicLevelTests
{
    // The classic level's scene: level1 and the objects it finds by tag; the boxer and the zombie
    // pack are prefabs (boxerT, zpT: templates kept off), zp is the pack already in the scene.
    const string Scene = @"add intro begintitle tag intro
add gc gamecontroll,shop tag gcont
add sb buttonsspecials tag sbutton
add blr boxerleftright tag boxerlr
add boxerT playerboxer tag boxer
off boxerT
add zp zombiepack tag zpack
add zpT zombiepack tag zpack
off zpT
add toh timeandotherthings tag time
add tn timenew,TextMeshProUGUI tag tnew
add lt leveltext tag levtext
add tx texter,TextMeshProUGUI tag texterer
add cu curtain1 tag curtains
add zb zombiebar tag zombiehealth
add zs zombieswitches tag zswitch
add l1 level1 tag l1
link l1.boxerplayer boxerT
link l1.zombiepack1 zpT
set l1.levelcount 1";

    /// <summary>
    /// Every test starts from the same scene text, and the extra script runs after it in the same
    /// host, so its waits count from the scene's creation.
    /// </summary>
    static Host Level(string more) { return Play.Run(Scene + "\n" + more); }

    static shop Shop(Host h) { return h.Get<shop>("gc"); }

    // A level's end destroys the boxer and its mover; a next level's intro would bring new ones.
    static string Boxer(int i) { return $"add bx{i} playerboxer tag boxer\nadd lr{i} boxerleftright tag boxerlr\nwait 0.02\n"; }

    [Fact]
    public void ClassicLevelSpawnsOnTheClockAndMovesOnAfterFiveKills()
    {
        // By 0.7 s level1 has spawned the boxer from the linked boxerT prefab, which is why the
        // tagged object carries the "(Clone)" name.
        var h = Level("wait 0.7");
        Assert.Equal("boxerT(Clone)", GameObject.FindWithTag("boxer").name);
        h.Then("wait 1");
        Assert.True(h.On("zp.z1") && h.On("zp.z2") && h.On("zp.z3") && h.On("zp.z4") && h.On("zp.z6"));
        h.Then("wait 3");
        Assert.Equal("LEVEL 1", h.Get<leveltext>("lt").levText2.text);
        Assert.Equal("KILLZ: 0", h.Get<timeandotherthings>("toh").zkillstext.text);
        h.Then("wait 2.5");
        Assert.True(h.On("l1.FIGHT"));
        h.Then("wait 2");
        var l1 = h.Get<level1>("l1");
        // After the intro texts and FIGHT, the first round has begun: count is 1 and the clock
        // shows level 1's 10 s round length, the (1, 5, 10) row of the rounds test.
        Assert.Equal(1, l1.count);
        Assert.Equal("10", h.Get<timeandotherthings>("toh").time1.text);
        Assert.False(h.On("l1.FIGHT"));
        Assert.True(h.On("l1.buttonleft") && h.On("l1.buttondodge"));

        // Level 1's quota is five kills. Four leave missioncount at 0, and the fifth completes the
        // mission, counts 5 kills and pays 200 gold.
        h.Then("tap l1.deadzombie\ntap l1.deadzombie\ntap l1.deadzombie\ntap l1.deadzombie");
        Assert.Equal(0, l1.missioncount);
        h.Then("tap l1.deadzombie");
        Assert.Equal(1, l1.missioncount);
        Assert.Equal(5, h.Get<timeandotherthings>("toh").zombiecount);
        Assert.Equal(200, Shop(h).money);
        h.Then("wait 4");
        Assert.True(h.On("l1.missioncomplete"));
        Assert.Equal("200 GOLD!!", Shop(h).levelbonusText.text);
        // About 10.5 s after the fifth kill the level has moved on: levelcount is 2, the select
        // screen is up, the specials are off and a zpT clone has replaced the pack.
        h.Then("wait 6.5");
        Assert.Equal(2, l1.levelcount);
        Assert.True(h.On("gc.selectscreen"));
        Assert.False(h.On("l1.buttonlpunch") || h.On("l1.buttonlpunch2"));
        Assert.Equal(0, l1.specialon);
        Assert.Equal("zpT(Clone)", GameObject.FindWithTag("zpack").name);
        h.Then("wait 3");
        Assert.Equal("LEVEL 2", h.Get<leveltext>("lt").levText2.text);
    }

    [Fact]
    public void FramesOfAFifthOfASecondStillRunEveryLevelEndStep()
    {
        // levelfin ends the level at once. Sixty frames of 0.17 s give 10.2 s in coarse steps, so
        // every level-end step must still fire when one frame jumps past its moment.
        var h = Level("wait 0.7\ntap l1.levelfin");
        for (int i = 0; i < 60; i++) Engine.Frame(0.17f);
        Assert.Empty(Engine.errors);
        Assert.Equal(2, h.Get<level1>("l1").levelcount);
        Assert.True(h.scene["zp"] == null);
        Assert.Equal("zpT(Clone)", GameObject.FindWithTag("zpack").name);
    }

    [Fact]
    public void RoundsRunToALastMinuteThatEndsTheLevelByTimeWithATripleBonus()
    {
        // Level 1 runs five 10 s rounds before its last one, so at 48.5 s the fifth round is
        // running and endcount is still 0.
        var h = Level("wait 48.5");
        var l1 = h.Get<level1>("l1");
        Assert.Equal(5, l1.count);
        Assert.Equal(0, l1.endcount);
        h.Then("wait 0.8");
        Assert.Equal(1, l1.endcount);
        Assert.Equal("60", h.Get<timeandotherthings>("toh").time1.text);
        Assert.Equal(0, l1.missioncount);
        h.Then("wait 2");
        Assert.Equal(1, l1.missioncount);
        Assert.True(h.On("l1.bonus3"));
        // The 300 gold is the 200 level payment plus a 100 bonus. A gc.bonus of 100000 is what the
        // speed-bonus test gets with more than 45 s left.
        Assert.Equal(300, Shop(h).money);
        Assert.Equal(100000, h.Get<gamecontroll>("gc").bonus);
    }

    [Fact]
    public void EachLevelHasItsRoundsAndRoundLengths()
    {
        var h = Level("wait 0.1");
        var l1 = h.Get<level1>("l1");
        // level, rounds before the last, the round length, then the last round of 60 s
        foreach (var (level, last, length) in new[] { (1, 5, 10), (2, 3, 12), (3, 3, 15), (4, 4, 15), (5, 3, 15), (6, 3, 15) })
        {
            // Count sits one round before the last, and timeleft is pushed just below zero so the
            // round expires within the 0.02 s step. The truncated new timeleft must then equal the
            // level's round length, with endcount still 0.
            h.Then($"set l1.levelcount {level}\nset l1.count {last - 1}\nset l1.timeleft -0.001\nwait 0.02");
            Assert.Equal((level, length, 0), (level, (int)l1.timeleft, l1.endcount));
            h.Then($"set l1.count {last}\nset l1.timeleft -0.001\nwait 0.02");
            Assert.Equal((level, 60, 1), (level, (int)l1.timeleft, l1.endcount));
        }
    }

    [Fact]
    public void KillQuotasEndEachLevelAndTheSixthCrownsTheChampion()
    {
        var h = Level("wait 0.7");
        var l1 = h.Get<level1>("l1");
        foreach (var (level, quota) in new[] { (1, 5), (2, 6), (3, 10), (4, 12), (5, 14), (6, 17) })
        {
            // Each level starts two short of its quota, so the first tap must not finish it. For
            // example, level 3 starts at 8, the tap makes 9 and the next tap makes 10.
            h.Then(Boxer(level) + $"set l1.levelcount {level}\nset l1.zombiecount {quota - 2}\nset l1.missioncount 0\ntap l1.deadzombie");
            Assert.Equal((level, 0), (level, l1.missioncount));
            Assert.False(h.On("l1.champ"));
            h.Then("tap l1.deadzombie");
            Assert.Equal((level, level < 6 ? 1 : 0), (level, l1.missioncount));
        }
        Assert.True(h.On("l1.champ"));
        // Crowning the champion starts a 10 s game-over countdown. The 1000 gold is the total paid
        // over the six finished levels.
        Assert.Equal(10f, l1.gameovertimeleft);
        Assert.Equal(1000, Shop(h).money);
    }

    [Fact]
    public void SpeedBonusesPayByTheTimeLeftInLevelOneOnly()
    {
        var h = Level("wait 0.7");
        var l1 = h.Get<level1>("l1");
        int money = 0;
        int i = 0;
        // time left at the last kill, and the bonus on top of the 200 for the level
        foreach (var (level, left, bonus) in new[] { (1, "45.01", 100), (1, "45", 50), (1, "40.01", 50), (1, "40", 20),
            (1, "30.01", 20), (1, "30", 0), (2, "50", 0) })
        {
            h.Then(Boxer(i++) + $"set l1.levelcount {level}\nset l1.zombiecount {(level == 1 ? 4 : 5)}\nset l1.timeleft {left}\ntap l1.deadzombie");
            money += 200 + bonus;
            // Money grows by 200 plus the row's bonus. Strictly over 45 s left pays 100, over 40
            // pays 50 and over 30 pays 20, while 30 or less and level 2 pay nothing. The first
            // three rows give 300, 550 and 800.
            Assert.Equal((left, money), (left, Shop(h).money));
        }
        // gc.bonus adds 100000, 50000 or 10000 for the same three tiers, from one top row, two
        // middle rows and two low rows.
        Assert.Equal(100000 + 2 * 50000 + 2 * 10000, h.Get<gamecontroll>("gc").bonus);
        Assert.True(h.On("l1.bonus1") && h.On("l1.bonus2") && h.On("l1.bonus3"));
    }

    [Fact]
    public void GameOverDropsTheCurtainAndRestartsAtLevelOneAfterTheRankScreen()
    {
        // Game over is triggered at level 3 to show that the restart puts levelcount back to 1.
        // The pack goes at once and the boxer within 0.3 s.
        var h = Level("wait 1\nset l1.levelcount 3\ntap l1.gameover");
        Assert.True(h.On("l1.gameo") && h.On("l1.curtain"));
        Assert.Null(GameObject.FindWithTag("zpack"));
        h.Then("wait 0.3");
        Assert.Contains("idle", h.Triggers("cu"));
        Assert.Null(GameObject.FindWithTag("boxer"));
        h.Then("wait 5");
        var l1 = h.Get<level1>("l1");
        Assert.False(h.On("l1.gameo") || h.On("l1.curtain"));
        Assert.Equal(1, l1.levelcount);
        Assert.True(h.On("gc.performancescreen"));
        Assert.Equal("zpT(Clone)", GameObject.FindWithTag("zpack").name);
    }

    [Fact]
    public void SlowMotionLastsItsGameTimeThenTheClockRunsAtFullSpeed()
    {
        // A kill sets Time.timeScale to 0.3, which must still hold 0.9 s later and be back at 1
        // after 1.1 s.
        var h = Level("wait 0.1\ntap l1.deadzombie");
        Assert.Equal(0.3f, Time.timeScale);
        h.Then("wait 0.9");
        Assert.Equal(0.3f, Time.timeScale);
        h.Then("wait 0.2");
        Assert.Equal(1f, Time.timeScale);
        h.Then("tap l1.slowmo\ntap l1.slowmo2\nwait 4.9");
        Assert.Equal(0.1f, Time.timeScale);
        h.Then("wait 0.2");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void SlayCountShowsTheSavedCountThenTheLiveOneWithALeadingZeroUnderTen()
    {
        // slaycount2 is shown first and slaycount later, with counts under ten padded, so 9 shows
        // as "09".
        var h = Play.Run("add tx texter,TextMeshProUGUI\nset tx.slaycount2 9\nset tx.slaycount 10\ntap tx.showslay\nwait 0.1");
        var tx = h.Get<texter>("tx");
        Assert.Equal("09", tx.slayText2.text);
        h.Then("wait 0.7");
        Assert.Equal("", tx.slayText2.text);
        h.Then("wait 1");
        Assert.Equal("10", tx.slayText2.text);
        h.Then("wait 2");
        Assert.Equal("", tx.slayText2.text);
        h.Then("tap tx.showslay\nwait 0.1");
        Assert.Equal("10", tx.slayText2.text);
    }
}
