/*
 * Checks how zombies take hits in the classic fight, where zombiescript is scored by gamecontroll
 * and counted by level1, and in stage fights, where zombiescript2 and the numbered zombiescript22
 * to 40 report to levelnew and levelcheck. Scenes are built from script lines; contacts are made
 * with touch, and the results are read from triggers, counters, score fields and bar objects.
 * Several tests hit the same zombie more than once to check that a kill is only counted once. The
 * last test checks that the pack sends its zombies on a schedule.
 */
using System.Linq;
using Xunit;

public class ZombieTests
{
    // A classic fight: level1 on the clock, gamecontroll scoring, the boxer, and zombie number 1's zbox.
    const string Classic = @"add gcont gamecontroll,shop tag gcont
add intro begintitle tag intro
add l1 level1 tag l1
add time timeandotherthings tag time
add lt leveltext tag levtext
add tx texter,TextMeshProUGUI tag texterer
add zpk zombiepack tag zpack
add boxer playerboxer tag boxer
add lr boxerleftright tag boxerlr
add sb buttonsspecials tag sbutton
add lc levelcheck tag lc
add zmb zombiebar tag zombiehealth
add zsw zombieswitches tag zswitch
add zb zbox tag zombox";

    /// <summary>
    /// Adds a classic zombie numbered 1 whose zombieguy is linked to itself.
    /// </summary>
    static string Zombie(string name) => $"\nadd {name} zombiescript tag zombie\nset {name}.zombienumber 1\nlink {name}.zombieguy {name}";

    [Fact]
    public void KnockoutReportsTheKillOnce()
    {
        // A leftfist then an uppercutleft after the punchbox contact knocks zombie z out, paying
        // 150000 as a super knockout and one kill.
        var h = Play.Run(Classic + Zombie("z") + Zombie("z2") + @"
wait 0.1
touch z punchbox
wait 0.05
touch z leftfist
touch z uppercutleft
wait 0.2");
        var gct = h.Get<gamecontroll>("gcont");
        Assert.Contains("knockout", h.Triggers("z"));
        Assert.Contains("knockout", h.Triggers("zb"));
        Assert.Equal(150000, gct.superknockouts);
        Assert.Equal(0, gct.knockouts);
        Assert.Equal(1, gct.zkill);
        Assert.Equal(1, h.Get<level1>("l1").zombiecount);
        Assert.True(h.On("zsw.coolshot"));
        // Knocking z out again adds nothing; knocking z2 out twice adds one more kill, for 300000
        // and 2 kills.
        h.Then("tap z.knockouter\ntouch z leftfist\nwait 0.2\ntap z2.knockouter\ntap z2.knockouter");
        Assert.Equal(300000, gct.superknockouts);
        Assert.Equal(2, gct.zkill);
        Assert.Equal(2, h.Get<level1>("l1").zombiecount);
    }

    [Fact]
    public void PowerFourIsLightFiveSolidAndThirtyFiveAKnockout()
    {
        string scene = Classic;
        // powercount before the leftfist, which adds one: 4 is a light hit (tapright, strikecount
        // 7), 5 and 34 kill, and 35 is a knockout.
        int[] before = { 3, 4, 33, 34 };
        for (int i = 0; i < 4; i++) scene += Zombie("z" + i) + $"\nset z{i}.powercount {before[i]}";
        scene += "\nwait 0.1";
        for (int i = 0; i < 4; i++) scene += $"\ntouch z{i} punchbox";
        scene += "\nwait 0.05";
        for (int i = 0; i < 4; i++) scene += $"\ntouch z{i} leftfist";
        var h = Play.Run(scene + "\nwait 0.2");
        Assert.Equal(new[] { "tapright" }, h.Triggers("z0"));
        Assert.Equal(7, h.Get<zombiescript>("z0").strikecount);
        Assert.Equal(new[] { "dead" }, h.Triggers("z1"));
        Assert.Equal(new[] { "dead" }, h.Triggers("z2"));
        Assert.Equal(new[] { "knockout" }, h.Triggers("z3"));
        var gct = h.Get<gamecontroll>("gcont");
        // One light hit pays 10000 in punches, the two kills 2 × 70000 = 140000 in knockouts, and
        // the knockout 150000; three kills in all.
        Assert.Equal(10000, gct.punches);
        Assert.Equal(140000, gct.knockouts);
        Assert.Equal(150000, gct.superknockouts);
        Assert.Equal(3, gct.zkill);
    }

    [Fact]
    public void ThreeLightHitsKillAndEmptyTheBarAndTheZombieAttacksTheBoxer()
    {
        // The boxerbase and boxerbody contacts make the zombie attack (attack1) and hit the boxer
        // (righthit), leaving its count at 2.
        var h = Play.Run(Classic + Zombie("z") + @"
wait 0.1
touch z boxerbase
wait 0.1
touch z boxerbody
touch z punchbox
wait 0.05
touch z leftfist
wait 0.35");
        Assert.Equal(new[] { "attack1", "tapright" }, h.Triggers("z"));
        Assert.Equal(new[] { "righthit" }, h.Triggers("boxer"));
        Assert.Equal(2, h.Get<playerboxer>("boxer").count);
        Assert.True(h.On("zmb.e13") && h.On("zsw.weakshot"));
        // Each light hit empties the bar further: e13 after the first, e6 after the second, no bar
        // object on after the third, which kills.
        h.Then("touch z leftfist\nwait 0.35");
        Assert.True(h.On("zmb.e6") && !h.On("zmb.e13"));
        h.Then("touch z leftfist\nwait 0.35");
        Assert.Equal("dead", h.Triggers("z").Last());
        Assert.DoesNotContain(h.scene.Keys.Where(k => k.StartsWith("zmb.e")), h.On);
        var gct = h.Get<gamecontroll>("gcont");
        Assert.Equal(20000, gct.punches);
        Assert.Equal(20000, gct.zombiekills);
        Assert.Equal(0, gct.knockouts);
        Assert.Equal(1, gct.zkill);
        Assert.Equal(1, h.Get<level1>("l1").zombiecount);
        // The dead zombie stays on until about 3.5 seconds later.
        Assert.True(h.On("z"));
        h.Then("wait 3.5");
        Assert.False(h.On("z"));
    }

    /// <summary>
    /// Stage scene: levelcheck and levelnew, which take the kills of stage zombies.
    /// </summary>
    const string Stage = "add lc levelcheck tag lc\nadd l1 levelnew tag l1";

    [Fact]
    public void StageZombieDiesOnTheThirdHitAMaxfistOrAnUppercutAndIsCountedOnce()
    {
        // z takes four weak hits: the first two are hits, the third kills and the fourth is
        // ignored. A maxfist kills m at once, an uppercut knocks u out, and the following
        // uppercutleft is ignored.
        var h = Play.Run(Stage + @"
add zb zbox tag zombox
add z zombiescript2
add m zombiescript2
add u zombiescript2
link z.zombie z
wait 0.1
touch z leftfist
touch z rightfist
touch z pushwave
touch z lfastfist
touch m maxfist
touch u uppercut
touch u uppercutleft");
        Assert.Equal(new[] { "hit", "hit", "dead" }, h.Triggers("z"));
        Assert.True(h.On("z.weak"));
        Assert.Equal(new[] { "dead" }, h.Triggers("m"));
        Assert.True(h.On("m.good") && !h.On("m.weak"));
        Assert.Equal(new[] { "knockout" }, h.Triggers("u"));
        Assert.Equal(new[] { "dead", "knockout" }, h.Triggers("zb"));
        // Three kills reach both levelnew and levelcheck, and only one of them is counted as a
        // slay.
        Assert.Equal(3, h.Get<levelnew>("l1").deathcount);
        Assert.Equal(3, h.Get<levelcheck>("lc").zombiekills);
        Assert.Equal(1, h.Get<levelcheck>("lc").zombieslays);
        // Hitting dead or knocked-out zombies again adds neither a zbox trigger nor a slay.
        h.Then("touch m maxfist\ntouch u maxfist");
        Assert.Equal(new[] { "dead", "knockout" }, h.Triggers("zb"));
        Assert.Equal(1, h.Get<levelcheck>("lc").zombieslays);
        h.Then("wait 3.1");
        Assert.False(h.On("z"));
    }

    [Fact]
    public void WaveZombiesDieOnTheThirdHitAndLaterOnesTakeOneHitASecond()
    {
        // 22-30 count every hit; 31-40 drop a hit within a second of the last one.
        int[] family = { 22, 30, 31, 40 };
        string scene = Stage;
        foreach (int n in family)
            scene += $"\nadd zb{n} zbox{n - 20} tag zombox{n - 20}\nadd z{n} zombiescript{n}\nlink z{n}.zombie z{n}";
        string hits = string.Concat(family.Select(n => $"\ntouch z{n} rightfist"));
        var h = Play.Run(scene + "\nwait 0.1" + hits + hits);
        int Count(int n)
        {
            // Each zombie in the family is its own type, named zombiescript plus its number, so
            // count is read by reflection.
            var c = h.scene["z" + n].GetComponent(typeof(zombiescript).Assembly.GetType("zombiescript" + n));
            return (int)c.GetType().GetField("count").GetValue(c);
        }
        // Two rightfists in the same frame: 22 and 30 count both, while 31 and 40 count only the
        // first.
        Assert.Equal(new[] { 2, 2, 1, 1 }, family.Select(Count));
        // After 1.05 seconds a third hit kills 22 and 30; after another 1.05 seconds 31 and 40 die
        // as well, for 4 kills.
        h.Then("wait 1.05" + hits);
        Assert.Equal(2, h.Get<levelnew>("l1").deathcount);
        h.Then("wait 1.05" + hits);
        Assert.Equal(new[] { "hit", "hit", "dead" }, h.Triggers("z22"));
        Assert.Equal(new[] { "hit", "hit", "dead" }, h.Triggers("z30"));
        Assert.Equal(new[] { "wavehit", "wavehit", "wavedead" }, h.Triggers("z31"));
        Assert.Equal(new[] { "wavehit", "wavehit", "wavedead" }, h.Triggers("z40"));
        // The wave zombies report to their zbox: box11 first, then wave2hit for each of the three
        // hits.
        Assert.Equal(new[] { "box11", "wave2hit", "wave2hit", "wave2hit" }, h.Triggers("zb31"));
        Assert.Equal(4, h.Get<levelnew>("l1").deathcount);
        h.Then("wait 3.1");
        Assert.DoesNotContain(family, n => h.On("z" + n));
    }

    [Fact]
    public void WaveZombieMaxfistSlaysOnlyOnTheFirstKillAndNotInTheCooldown()
    {
        // later holds the two zombies whose maxfist falls inside the cooldown after the rightfist.
        int[] family = { 22, 30, 31, 37 }, later = { 31, 37 };
        string scene = Stage;
        foreach (int n in family)
            scene += $"\nadd zb{n} zbox{n - 20} tag zombox{n - 20}\nadd z{n} zombiescript{n}";
        string Touch(int[] ns, string tag) => string.Concat(ns.Select(n => $"\ntouch z{n} {tag}"));
        var h = Play.Run(scene + "\nwait 0.1" + Touch(family, "rightfist") + Touch(family, "maxfist"));
        // 22 and 30 die and slay; the maxfist on 31 and 37 falls in the cooldown of the rightfist.
        Assert.Equal(2, h.Get<levelcheck>("lc").zombieslays);
        // Once the cooldown is over, a maxfist kills 31 and 37 and slays them, for 4 slays.
        h.Then("wait 1.05" + Touch(family, "maxfist"));
        Assert.Equal(new[] { "dead" }, h.Triggers("zb22"));
        Assert.Equal(new[] { "dead" }, h.Triggers("zb30"));
        Assert.Equal(4, h.Get<levelcheck>("lc").zombieslays);
        // Maxfists on zombies already killed add no slays, either straight away or after another
        // second.
        h.Then(Touch(later, "maxfist"));
        Assert.Equal(4, h.Get<levelcheck>("lc").zombieslays);
        h.Then("wait 1.05" + Touch(later, "maxfist"));
        Assert.Equal(4, h.Get<levelcheck>("lc").zombieslays);
    }

    [Fact]
    public void WaveTwoZombieGradedLightLeftAndRightInOneFrameIsKilledOnce()
    {
        // A wave-two zombie, number 11, with strikecount 14; a left and a right in the same frame
        // kill it once, paying 20000 and one kill.
        var h = Play.Run(Classic + @"
add zb11 zbox11 tag zombox11
add w zombiescript tag zombie
set w.zombienumber 11
link w.zombieguy w
set w.strikecount 14
wait 0.1
touch w punchbox
wait 0.05
touch w leftfist
touch w rightfist
wait 0.2");
        var gct = h.Get<gamecontroll>("gcont");
        Assert.Equal(20000, gct.zombiekills);
        Assert.Equal(1, gct.zkill);
        Assert.Equal(1, h.Get<level1>("l1").zombiecount);
    }

    [Fact]
    public void PackSendsAZombiePerWaveAndTheFinishEffectTenSecondsAfterACoffinStop()
    {
        // A pack at levelcount 4 with 30 seconds sends z1 by 6.2 seconds and z2 ten seconds later.
        var h = Play.Run(Stage + @"
add zpk zombiepack tag zpack
set zpk.levelcount 4
set zpk.timeleft 30
add lb levelbox
wait 6.2");
        Assert.True(h.On("zpk.z1") && !h.On("zpk.z2"));
        h.Then("wait 10");
        Assert.True(h.On("zpk.z2") && !h.On("zpk.z3"));
        // After the time contact, the clock stays on for 9.9 seconds; by 10.1 seconds beam1 has
        // replaced it and coffin1 is off.
        h.Then("touch lb time\nwait 9.9");
        Assert.True(h.On("zpk.clock") && !h.On("zpk.beam1"));
        h.Then("wait 0.2");
        Assert.True(h.On("zpk.beam1") && !h.On("zpk.clock") && !h.On("zpk.coffin1"));
    }
}
