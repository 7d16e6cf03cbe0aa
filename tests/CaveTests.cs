/*
 * Checks both cave screens, gamecontroll's and cavenew's. The tests cover how a slay count picks
 * one of four hells, which message and bubble follow, and when the result appears. Each case
 * builds a fresh scene whose hell objects are tagged he1 to he4, and a hell counts as struck when
 * its Animator received the hellz trigger. Both scripts run against the same Edges rows, so they
 * are held to the same tiers.
 */
using System.Linq;
using Xunit;

public class CaveTests
{
    const string Hells = "\nadd h1 hell1 tag he1\nadd h2 hell2 tag he2\nadd h3 hell3 tag he3\nadd h4 hell4 tag he4";

    // Slay counts at the edges of the tiers and messages: the hell (0 for none), the message, and
    // whether it comes on the big bubble.
    static readonly (int slays, int hell, string message, bool big)[] Edges =
    {
        (0, 0, "Girly", false), (1, 1, "Lame...", false), (4, 1, "Lame...", false),
        (5, 2, "Need More!!", true), (9, 2, "Need More!!", true), (10, 2, "Yummy!!", false),
        (14, 2, "Yummy!!", false), (15, 3, "Excellent!!", true), (24, 3, "Excellent!!", true),
        (25, 3, "Almost Full!!", true), (29, 3, "Almost Full!!", true), (30, 4, "Almost Full!!", true),
        (34, 4, "Almost Full!!", true), (35, 4, "Zombielicious!!", true), (49, 4, "Zombielicious!!", true),
        (50, 4, "The Best", true),
    };

    /// <summary>
    /// Returns the numbers of the hells whose trigger list holds hellz. If no hell or several fire,
    /// the result is an empty or longer array.
    /// </summary>
    static int[] Struck(play.Host h)
    {
        return new[] { 1, 2, 3, 4 }.Where(i => h.Triggers("h" + i).Contains("hellz")).ToArray();
    }

    [Fact]
    public void TheCaveTallyOfSevenSlaysStartsHell2AndOfNoneStartsNoHell()
    {
        // Seven slays strike hell2 by 2.6 seconds. The explosion and total button appear only with
        // the message, checked at 11.2 seconds in all.
        var h = Play.Run(FlowTests.Scene + Hells + "\nset gc.slaycount 7\ntap gc.cavescreenon\nwait 2.6");
        var gc = h.Get<gamecontroll>("gc");
        Assert.True(h.On("gc.cavescreen") && h.On("gc.cavetitle") && h.On("gc.zamin2"));
        Assert.Equal(new[] { "hellz" }, h.Triggers("h2"));
        Assert.Equal(new[] { 2 }, Struck(h));
        Assert.False(h.On("gc.hellexplo") || h.On("gc.totalbutton"));
        h.Then("wait 8.6");
        Assert.Equal("7", gc.slayedText.text);
        Assert.Equal("Need More!!", gc.hellbadText.text);
        Assert.True(h.On("gc.hellexplo") && h.On("gc.bigbubble") && h.On("gc.totalbutton"));

        // With slaycount left unset, the result shows by 4.1 seconds. No hell is struck and no
        // zamin placeholder turns on, even by 17.1 seconds.
        h = Play.Run(FlowTests.Scene + Hells + "\ntap gc.cavescreenon\nwait 4.1");
        gc = h.Get<gamecontroll>("gc");
        Assert.Equal("0", gc.slayedText.text);
        Assert.Equal("Girly...", gc.hellbadText.text);
        Assert.True(h.On("gc.hellexplo") && h.On("gc.smallbubble") && h.On("gc.totalbutton"));
        h.Then("wait 13");
        Assert.Empty(Struck(h));
        Assert.DoesNotContain(new[] { 1, 2, 3, 4 }, i => h.On("gc.zamin" + i));
    }

    [Fact]
    public void GamecontrollsCaveTiersAndMessagesChangeAtTheirEdges()
    {
        foreach (var e in Edges)
        {
            // Each row gets a fresh scene and 17 seconds, so the result is final. At 30 slays
            // hell4 is struck while the message is still Almost Full!!, because tier and message
            // change at different counts, 30 and 35.
            var h = Play.Run(FlowTests.Scene + Hells + $"\nset gc.slaycount {e.slays}\ntap gc.cavescreenon\nwait 17");
            var gc = h.Get<gamecontroll>("gc");
            Assert.Equal(e.hell == 0 ? new int[0] : new[] { e.hell }, Struck(h));
            Assert.Equal(e.hell == 0 ? new int[0] : new[] { e.hell }, new[] { 1, 2, 3, 4 }.Where(i => h.On("gc.zamin" + i)));
            // The message may land in either text, so the two are joined and only the start is
            // compared, which lets Girly match Girly...
            Assert.StartsWith(e.message, gc.hellbadText.text + gc.hellgoodText.text);
            Assert.Equal(e.big, h.On("gc.bigbubble"));
            Assert.Equal(!e.big, h.On("gc.smallbubble"));
            Assert.Equal("" + e.slays, gc.slayedText.text);
            Assert.True(h.On("gc.hellexplo") && h.On("gc.totalbutton"));
        }
    }

    static play.Host Cavenew(int slays, double seconds)
    {
        // The slay count is set on lc's levelcheck, which cv reaches through its levelvalues link,
        // before any time passes.
        return Play.Run($"add lc levelcheck tag lc{Hells}\nadd cv cavenew\nlink cv.levelvalues lc\nset lc.zombieslays {slays}\nwait {seconds}");
    }

    [Fact]
    public void CavenewReadsTheSlaysStartsTheirHellShowsTheResultAndFinishesToTheCredits()
    {
        var h = Cavenew(7, 1.2);
        var cv = h.Get<cavenew>("cv");
        Assert.True(h.On("cv.slaytextbox") && h.On("cv.helltextbox") && h.On("cv.bannerbox"));
        Assert.Empty(Struck(h));
        h.Then("wait 1.1");
        Assert.Equal(new[] { "hellz" }, h.Triggers("h2"));
        Assert.Equal(new[] { 2 }, Struck(h));
        h.Then("wait 9");
        Assert.Equal("7", cv.slayText.text);
        Assert.True(h.On("cv.hellexplo"));
        h.Then("wait 2");
        Assert.Equal("Need More!!", cv.hellbadText.text);
        Assert.True(h.On("cv.bigbubble"));
        Assert.False(h.On("cv.restartbutton"));
        // The cavescreen placeholder starts off, like every GameObject placeholder, so the test
        // switches it on itself.
        h.Then("wait 2\non cv.cavescreen");
        Assert.True(h.On("cv.restartbutton"));
        h.Then("tap cv.finish");
        Assert.True(h.On("cv.creditscreen") && h.On("cv.bannerkillbox") && h.On("cv.showvidbox"));
        Assert.False(h.On("cv.cavescreen") || h.On("cv.restartbutton") || h.On("cv.bigbubble") || h.On("cv.slaytextbox"));
        Assert.Equal("", cv.slayText.text + cv.hellbadText.text);
    }

    [Fact]
    public void CavenewsTiersAndMessagesChangeAtTheirEdges()
    {
        foreach (var e in Edges)
        {
            // 20.6 seconds outlasts the whole cavenew timeline traced above, which reaches the
            // restart button by 15.3 seconds.
            var h = Cavenew(e.slays, 20.6);
            var cv = h.Get<cavenew>("cv");
            Assert.Equal(e.hell == 0 ? new int[0] : new[] { e.hell }, Struck(h));
            Assert.StartsWith(e.message, cv.hellbadText.text);
            Assert.Equal(e.big, h.On("cv.bigbubble"));
            Assert.Equal(!e.big, h.On("cv.smallbubble"));
            Assert.Equal("" + e.slays, cv.slayText.text);
            Assert.True(h.On("cv.hellexplo") && h.On("cv.restartbutton"));
        }
    }
}
