/*
 * Checks small timer, trigger and contact scripts one at a time: deactivators, delayed switches,
 * self-destroying objects, a frame-by-frame loader, animation triggers and zone contacts. Most
 * checks fall 0.05 s either side of an expected moment, so a script firing early or late fails.
 */
using System.Globalization;
using play;
using Xunit;

public class HelperTests
{
    /// <summary>
    /// The invariant culture makes the script always get a dot as its decimal separator.
    /// </summary>
    static Host Wait(Host h, double seconds)
    {
        return h.Then("wait " + seconds.ToString(CultureInfo.InvariantCulture));
    }

    [Fact]
    public void TimedDeactivatorsHideTheirObjectAfterTheirTimeAndAgainWhenReused()
    {
        var h = Play.Run(@"add ds timedeactiveshort
add dh timedeactivehalf
add d1 timedeactive1sec
add d2 timedeactive
add d3 timedeactive2");
        // Each pair is an object name and the seconds after which that deactivator must hide it.
        var times = new[] { ("ds", 0.2), ("dh", 0.5), ("d1", 1.0), ("d2", 2.0), ("d3", 3.0) };
        for (int round = 0; round < 2; round++)
        {
            double now = 0;
            foreach (var (name, t) in times)
            {
                // Each wait runs from where the last check stopped to 0.05 s before the next
                // deadline. After ds, now is 0.25, so dh waits 0.2 to reach 0.45.
                Wait(h, t - 0.05 - now);
                Assert.True(h.On(name), name + " before " + t);
                h.Then("wait 0.1");
                Assert.False(h.On(name), name + " after " + t);
                now = t + 0.05;
            }
            // Switching all five back on must restart their timers, which the second round checks
            // with the same times.
            h.Then("on ds\non dh\non d1\non d2\non d3");
        }
    }

    [Fact]
    public void Timedeactive3ShowsItsBonusFromFiveLeftAndHidesBothAtTwo()
    {
        var h = Play.Run("add b3 timedeactive3\nset b3.timeleft 30");
        for (int round = 0; round < 2; round++)
        {
            // The bonus appears between 4.95 and 5.05 s, and both objects go between 7.9 and 8.0
            // s. Switching b3 on again repeats this timing.
            h.Then("wait 4.95");
            Assert.False(h.On("b3.bonus"));
            h.Then("wait 0.1");
            Assert.True(h.On("b3.bonus"));
            h.Then("wait 2.85");
            Assert.True(h.On("b3") && h.On("b3.bonus"));
            h.Then("wait 0.1");
            Assert.False(h.On("b3") || h.On("b3.bonus"));
            h.Then("on b3");
        }
    }

    [Fact]
    public void ClockScriptsSwitchOnTheirObjectsInTheirWindows()
    {
        // st's coffin trigger and x's explo1 both fire between 0.45 and 0.55 s, and gamestart's
        // boxergame between 0.15 and 0.25 s.
        var h = Play.Run(@"add x time1second
add g gamestart
add z zombiesgameselect
add st stopstartanim
set st.timeleft 0.5
wait 0.15");
        Assert.False(h.On("g.boxergame"));
        h.Then("wait 0.1");
        Assert.True(h.On("g.boxergame"));
        h.Then("wait 0.2");
        Assert.False(h.On("x.explo1"));
        Assert.Empty(h.Triggers("st"));
        h.Then("wait 0.1");
        Assert.True(h.On("x.explo1") && !h.On("z.z1"));
        Assert.Equal(new[] { "coffin" }, h.Triggers("st"));
        // boxergame stays off once switched off. The zombies come on one every 0.5 s, each before
        // the next.
        h.Then("wait 0.5\noff g.boxergame\nwait 0.1");
        Assert.False(h.On("g.boxergame"));
        string[] z = { "z.z1", "z.z2", "z.z3", "z.z4", "z.z5" };
        for (int k = 0; k < 5; k++)
        {
            Assert.True(h.On(z[k]), z[k]);
            if (k < 4) Assert.False(h.On(z[k + 1]), z[k + 1]);
            h.Then("wait 0.5");
        }
        Assert.Equal(new[] { "coffin" }, h.Triggers("st"));
        h.Then("add y zombiesgameselect");
        // A new selector run with 0.18 s frames must still bring on all five zombies within 3.6 s.
        for (int i = 0; i < 20; i++) UnityEngine.Engine.Frame(0.18f);
        Assert.All(new[] { "y.z1", "y.z2", "y.z3", "y.z4", "y.z5" }, z => Assert.True(h.On(z), z));
    }

    [Fact]
    public void SelfRemovingScriptsGoAtTheirTime()
    {
        var h = Play.Run("add t tidestroy\nset t.t1 1.5\nadd sb startbutton\nwait 1.45");
        Assert.False(h.scene["t"] == null);
        h.Then("wait 0.1");
        Assert.True(h.scene["t"] == null);
        // At 11.95 s startbuttoner is off, and the object itself is destroyed between 12.45 and
        // 12.55 s.
        h.Then("wait 10.4");
        Assert.False(h.On("sb.startbuttoner"));
        h.Then("wait 0.1\noff sb.startbuttoner\nwait 0.4");
        Assert.False(h.On("sb.startbuttoner"));
        Assert.False(h.scene["sb"] == null);
        h.Then("wait 0.1");
        Assert.True(h.scene["sb"] == null);
    }

    [Fact]
    public void SelectObjectsLoaderShowsOneItemAFrameFromHalfASecondThenGoes()
    {
        string[][] steps =
        {
            new[] { "gamebox" }, new[] { "witchbox" }, new[] { "egyptpic", "purplebackround" },
            new[] { "pumpkin" }, new[] { "gift" }, new[] { "treasure" }, new[] { "banner" },
            new[] { "witchshoptitle" }, new[] { "ray" }, new[] { "king" }, new[] { "witch" }, new[] { "presshere" },
        };
        var h = Play.Run("add sol selectobjectsloader\nwait 0.45");
        // Steps in 1/60 s frames until gamebox shows, checking meanwhile that timeleft stays above
        // -0.5 and count stays 0.
        while (!h.On("sol.gamebox"))
        {
            Assert.True(h.Get<selectobjectsloader>("sol").timeleft > -0.5f);
            Assert.Equal(0, h.Get<selectobjectsloader>("sol").count);
            h.Then("wait 0.0167");
        }
        // Each frame adds exactly one entry, the third showing two items, and the next entry must
        // not show early.
        for (int k = 0; k < steps.Length; k++)
        {
            foreach (string item in steps[k]) Assert.True(h.On("sol." + item), item);
            if (k + 1 < steps.Length) Assert.False(h.On("sol." + steps[k + 1][0]), steps[k + 1][0]);
            h.Then("wait 0.0167");
        }
        // The loader removes itself between 1.25 and 1.35 s after its last item.
        h.Then("wait 1.25");
        Assert.False(h.scene["sol"] == null);
        h.Then("wait 0.1");
        Assert.True(h.scene["sol"] == null);
    }

    [Fact]
    public void AnimationScriptsSetTheirTriggers()
    {
        var h = Play.Run(@"add ss selectionscreen
add ex exhaust
add cf coffin
tap ss.select1
tap ss.deselect2
tap ss.deselect3
tap ss.deselect3
tap ex.tester
tap ex.rest
touch cf zombienose
touch cf zombienose2
touch cf coffinboxidle");
        Assert.Equal(new[] { "sel1", "desel2", "desel3", "desel3" }, h.Triggers("ss"));
        Assert.Equal((1, 2), (h.Get<selectionscreen>("ss").count1, h.Get<selectionscreen>("ss").count2));
        Assert.Equal(new[] { "start", "post" }, h.Triggers("ex"));
        // The three coffin touches give only two triggers.
        Assert.Equal(new[] { "open2", "idle" }, h.Triggers("cf"));
    }

    [Fact]
    public void ZoneContactsSwitchTheFightButtonsAndLeavingChangesNothing()
    {
        string[] buttons = { "leftbutton", "rightbutton", "lpunchbutton", "rpunchbutton", "dodgebutton" };
        // Leaving pon after touching it must leave the buttons on.
        var h = Play.Run("add bs buttonsscript\nadd fi fists\ntouch fi zombienose\ntouch fi zombiebody\ntouch bs pon\nleave bs pon");
        Assert.All(buttons, b => Assert.True(h.On("bs." + b), b));
        h.Then("touch bs poff\nleave bs poff");
        Assert.All(buttons, b => Assert.False(h.On("bs." + b), b));
    }
}
