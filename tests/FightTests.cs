/*
 * Exercises the stage fight by tapping controls and hit events on a scene holding the boxer, its
 * mover, the special buttons, levelcheck, levelnew and the bars. Each test then reads animator
 * triggers and counts. The tests cover punch and step timing, the mover's limit, damage and
 * healing on the energy count, the fire punch and the power boxes.
 */
using UnityEngine;
using Xunit;

public class FightTests
{
    // A stage fight: the boxer, its mover and the controls, with levelnew behind levelcheck.
    const string Fight = @"add gcont gamecontroll,shop tag gcont
add intro begintitle tag intro
add boxer playerboxer tag boxer
add lr boxerleftright tag boxerlr
add sb buttonsspecials tag sbutton
add lc levelcheck tag lc
add l1 levelnew tag l1
add bar energybar tag healthbar
add pw powerbar tag max
wait 0.1";

    [Fact]
    public void ButtonsPunchMoveAndDodgeTheBoxer()
    {
        var h = Play.Run(Fight + @"
add pc playercontroller
add ud boxerupdown
wait 0.1
tap gcont.lpunch
tap gcont.rpunch
tap gcont.powerpunch
tap gcont.littleblock
tap gcont.lmove
tap gcont.dodge
wait 0.25
tap pc.rmove
wait 0.25
tap gcont.rmove
tap pc.dodge
tap gcont.ldodge
tap gcont.rdodge
tap ud.tap
wait 0.5
tap pc.lpunch");
        // The four dodge taps alternate ldodge and rdodge, and littleblock adds no boxer trigger.
        Assert.Equal(new[] { "leftjab", "rightjab", "uppercut", "ldodge", "rdodge", "ldodge", "rdodge", "leftjab" }, h.Triggers("boxer"));
        // lmove steps to -1, the player controller's rmove reverses back to 0, and gcont's rmove
        // steps to 1.
        Assert.Equal(new[] { "left1", "left1reverse", "right1" }, h.Triggers("lr"));
        Assert.Equal(1, h.Get<boxerleftright>("lr").count);
        Assert.Equal(new[] { "updown" }, h.Triggers("ud"));
    }

    [Fact]
    public void PunchesWaitHalfASecondPerHandAndStepsAFifthStopAtFour()
    {
        var h = Play.Run(Fight + @"
tap gcont.lpunch
wait 0.45
tap gcont.lpunch
tap gcont.rpunch
wait 0.1
tap gcont.lpunch
tap gcont.rpunch
wait 0.6
tap boxer.nopunch
tap gcont.lpunch
wait 0.55
tap gcont.rpunch");
        // Each hand waits 0.5 s. The lpunch 0.45 s after the first is refused while rpunch passes,
        // and 0.1 s later only lpunch passes. The lpunch right after nopunch adds nothing.
        Assert.Equal(new[] { "leftjab", "rightjab", "leftjab", "rightjab" }, h.Triggers("boxer"));
        // The tap 0.15 s after the first step is dropped, and the four later taps reach only -4
        // because the mover stops there.
        h.Then("tap gcont.lmove\nwait 0.15\ntap gcont.lmove");
        Assert.Equal(-1, h.Get<boxerleftright>("lr").count);
        for (int i = 0; i < 4; i++) h.Then("wait 0.25\ntap gcont.lmove");
        Assert.Equal(-4, h.Get<boxerleftright>("lr").count);
        Assert.Equal(new[] { "left1", "left2", "left3", "left4" }, h.Triggers("lr"));
        h.Then("wait 0.25\ntap gcont.rmove");
        Assert.Equal("left4reverse", h.Triggers("lr")[4]);
    }

    [Fact]
    public void SideHitsCostTwoOncePerSecondHealsGiveSixAndTwentyKills()
    {
        var h = Play.Run(Fight + @"
tap boxer.rstrick1
wait 0.5
tap boxer.lstrick1
tap boxer.zstrick
wait 0.6
tap boxer.lstrick1");
        var pbr = h.Get<playerboxer>("boxer");
        Assert.Equal(4, pbr.count);
        Assert.Equal(6, h.Get<buttonsspecials>("sb").count2);
        h.Then("set gcont.money 160\ntap gcont.health\ntap gcont.health\ntap gcont.healthused");
        // Buying two heals with 160 gold and using them takes the count from 4 to 0.
        Assert.Equal(0, pbr.count);
        Assert.True(h.On("sb.e20") && h.On("bar.e20"));
        // Hits a second apart add 2 each: four make 8, healthused takes 6 to leave 2, and eight
        // more make 18.
        for (int i = 0; i < 4; i++) h.Then("wait 1.05\ntap boxer.rstrick1");
        h.Then("tap gcont.healthused");
        Assert.Equal(2, pbr.count);
        Assert.True(h.On("sb.e18"));
        for (int i = 0; i < 8; i++) h.Then("wait 1.05\ntap boxer.rstrick1");
        Assert.Equal(18, pbr.count);
        Assert.DoesNotContain("dead", h.Triggers("boxer"));
        Assert.False(h.On("l1.gameover"));
        // The tenth hit reaches 20 and switches on gameover. A further hit leaves the count at 20,
        // and dead fires only once.
        h.Then("wait 1.05\ntap boxer.rstrick1");
        Assert.True(h.On("l1.gameover") && h.On("lc.playerbuttonoffbox"));
        h.Then("wait 1.05\ntap boxer.rstrick1");
        Assert.Equal(20, pbr.count);
        Assert.Single(h.Triggers("boxer"), "dead");
    }

    [Fact]
    public void AFirePunchIsThrownOnceAndALongFrameStillBringsBackNormalPunches()
    {
        var h = Play.Run(Fight + "\nwait 0.1\ntap boxer.firepunch\nwait 0.1");
        Assert.True(h.On("boxer.firegloves"));
        h.Then("tap boxer.lpunch\ntap boxer.rpunch");
        Assert.True(h.On("boxer.powerpunchtrigleft"));
        for (int i = 0; i < 10; i++) Engine.Frame(0.16f);
        h.Then("tap boxer.lpunch");
        // Only the first punch in fire mode is recorded. After long 0.16 s frames the gloves are
        // off, and lpunch gives a normal leftjab.
        Assert.Equal(new[] { "leftjab", "leftjab" }, h.Triggers("boxer"));
        Assert.False(h.On("boxer.firegloves") || h.On("boxer.powerpunchtrigright"));
    }

    [Fact]
    public void PowerBoxesComeOnAfterTenSecondsAndHideAgainAfterRest()
    {
        var h = Play.Run(Fight + "\nwait 10");
        Assert.True(h.On("pw.powerbox") && h.On("pw.boombox"));
        h.Then("tap pw.rest\nwait 1.6");
        Assert.False(h.On("pw.powerbox"));
        Assert.Equal(new[] { "idle" }, h.Triggers("pw"));
    }
}
