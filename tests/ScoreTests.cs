/*
 * Drives the score and rank screens of gamecontroll and performance through the Play script
 * harness, then checks the texts they show and which objects are on. Each test builds a scene from
 * script lines, moves it on with taps, sets and waits, and reads the results back through Get and
 * On. The rank checks map rank number n to Ranks[n - 1], so the order of that array must match the
 * rank objects from lowest to highest.
 */
using System.Linq;
using Xunit;

public class ScoreTests
{
    /// <summary>
    /// Rank object names from lowest to highest; index plus one is the rank number that
    /// warriortypecount holds.
    /// </summary>
    static readonly string[] Ranks = { "cat", "nervous", "space", "boar", "fox", "leopard", "demon", "king", "master" };

    [Fact]
    public void ScoresAddUpIntoTheTotalsAndTheNextGameStartsFromZero()
    {
        // Each tap adds one scoring event, and the texts are read only after the 1.05 second wait
        // that follows scoreready.
        var h = Play.Run(FlowTests.Scene + @"
tap gc.punched
tap gc.knocked
tap gc.knockedsuper
tap gc.bonustime1
tap gc.bonustime2
tap gc.bonustime3
tap gc.scoreready
wait 1.05");
        var gc = h.Get<gamecontroll>("gc");
        Assert.Equal("40000", gc.zombiekillsText.text);
        Assert.Equal("150000", gc.superknockoutText.text);
        Assert.Equal("70000", gc.knockoutsText.text);
        Assert.Equal("10000", gc.weakpunchText.text);
        Assert.Equal("160000", gc.speedbonusText.text);
        // The total is the sum of the five lines above: 40000 + 150000 + 70000 + 10000 + 160000 =
        // 430000.
        Assert.Equal("430000", gc.totalsText.text);
        Assert.Equal(2, gc.slaycount);
        // Three seconds later the texts are blank; the next scoreready shows zeros, so the kill,
        // slay and rank counters do not carry into the next game.
        h.Then("wait 3");
        Assert.Equal("", gc.superknockoutText.text);
        h.Then("wait 3.2\ntap gc.scoreready\nwait 1.05");
        Assert.Equal("0", gc.superknockoutText.text);
        Assert.Equal("0", gc.totalsText.text);
        Assert.Equal(0, gc.slaycount + gc.zkill + gc.warriortypecount);
    }

    [Fact]
    public void TheRankScreenShowsTheKillsTheWarriorAndTheRankOfTheKills()
    {
        var h = Play.Run(FlowTests.Scene);
        // Five kills fall in rank 2 (4 to 6 kills), so nervous is the only rank object expected.
        for (int i = 0; i < 5; i++) h.Then("tap gc.knocked");
        // The screen fills in stages: the kills text after about a second, the warrior two seconds
        // later, the rank two seconds after that, and the continue button three seconds after
        // that.
        h.Then("tap gc.performancescreenon\nwait 1.05");
        Assert.Equal("5 KILLS", h.Get<gamecontroll>("gc").killsText.text);
        Assert.False(h.On("gc.warrior"));
        h.Then("wait 2");
        Assert.True(h.On("gc.warrior"));
        Assert.False(h.On("gc.nervous"));
        h.Then("wait 2");
        Assert.Equal(new[] { "nervous" }, Ranks.Where(r => h.On("gc." + r)));
        Assert.False(h.On("gc.CONTINUEBUTTON"));
        h.Then("wait 3");
        Assert.True(h.On("gc.CONTINUEBUTTON"));
        // switchoff clears every rank object, the warrior and the kills text.
        h.Then("tap gc.switchoff\nwait 0.1");
        Assert.DoesNotContain(Ranks, r => h.On("gc." + r));
        Assert.False(h.On("gc.warrior"));
        Assert.Equal("", h.Get<gamecontroll>("gc").killsText.text);
    }

    [Fact]
    public void PerformanceReadsTheKillsFromLevelcheckAndShowsTheirRankThenGoesToTheCave()
    {
        // performance reads zombiekills from the levelcheck linked as levelvalues; 20 kills fall
        // in rank 5 (19 to 28), which is fox.
        var h = Play.Run(@"add lc levelcheck tag lc
add pf performance
link pf.levelvalues lc
set lc.zombiekills 20
wait 1.2");
        Assert.True(h.On("pf.killtextbox") && h.On("pf.loadvidbox") && h.On("pf.rewardloadbox"));
        Assert.Equal("Zombie Kills 20", h.Get<performance>("pf").killsText.text);
        h.Then("wait 3");
        Assert.True(h.On("pf.warrior"));
        Assert.Equal(new[] { "fox" }, Ranks.Where(r => h.On("pf." + r)));
        Assert.False(h.On("pf.nextbutton"));
        h.Then("wait 3\non lc.performancescreen");
        Assert.True(h.On("pf.nextbutton"));
        // next opens the cave screen, turns off the performance screen, the next button, the rank
        // and the warrior, and blanks the kills text.
        h.Then("tap pf.next");
        Assert.True(h.On("pf.cavescreen"));
        Assert.False(h.On("lc.performancescreen") || h.On("pf.nextbutton") || h.On("pf.fox") || h.On("pf.warrior"));
        Assert.Equal("", h.Get<performance>("pf").killsText.text);
    }

    [Fact]
    public void BothRankTablesChangeRankAtTheSameEdges()
    {
        var h = Play.Run(FlowTests.Scene + "\nadd pf performance");
        // Each pair is the last count of one rank and the first of the next, e.g. 3 is still rank
        // 1 and 4 is rank 2; 500 checks that the top rank holds for large counts.
        int[] edges = { 0, 3, 4, 6, 7, 10, 11, 18, 19, 28, 29, 41, 42, 56, 57, 63, 64, 500 };
        int[] ranks = { 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9 };
        for (int i = 0; i < edges.Length; i++)
        {
            // warriortypecount is reset and pf.alloff turns off the last rank object before each
            // check, so each step sees only the rank for its own count in both gamecontroll and
            // performance.
            h.Then($"set gc.warriortypecount 0\nset gc.zkill {edges[i]}\ntap gc.check\ntap pf.alloff\nset pf.killed {edges[i]}\ntap pf.check");
            Assert.Equal(ranks[i], h.Get<gamecontroll>("gc").warriortypecount);
            Assert.Equal(new[] { Ranks[ranks[i] - 1] }, Ranks.Where(r => h.On("pf." + r)));
        }
    }
}
