/*
 * Checks the intro title's triggers as gamecontroll opens and closes the intro, and the credits
 * handing back to the intro screen after six seconds.
 */
using Xunit;

public class IntroTests
{
    [Fact]
    public void TheIntroRestartsItsAnimationAndBringsTheTitleInAndTheStartButtonClosesIt()
    {
        var h = Play.Run(FlowTests.Scene + "\nwait 1.2");
        // Startup triggers are cleared, so only those after intro1 are compared.
        h.Triggers("title").Clear();
        h.Then("tap gc.intro1\nwait 1.15");
        Assert.True(h.On("gc.introscreen"));
        Assert.Equal(new[] { "restart" }, h.Triggers("title"));
        h.Then("wait 1.2");
        Assert.Contains("starting", h.Triggers("title"));
        Assert.DoesNotContain("closing", h.Triggers("title"));
        h.Triggers("title").Clear();
        h.Then("wait 3\ntap gc.gselect1");
        Assert.Equal(new[] { "closing" }, h.Triggers("title"));
    }

    [Fact]
    public void CreditsSixSecondsOnSwitchTheIntroScreenOnAndThemselvesOff()
    {
        var h = Play.Run("add beg introscript tag begins\nadd cr credits\non cr.creditscreen\nwait 5.9");
        Assert.False(h.On("beg.introscreen"));
        Assert.True(h.On("cr.creditscreen"));
        h.Then("wait 0.2");
        Assert.True(h.On("beg.introscreen"));
        Assert.False(h.On("cr.creditscreen"));
    }
}
