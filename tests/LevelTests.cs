/*
 * Level tests move a kinematic player body into trigger boxes and step the engine frame by frame,
 * then check the game's static fields, components and the scenes queued in Engine.Loads.
 * GameTest's constructor resets the engine and puts back every mutable static field, so each test
 * sets the spmaster and mpmaster fields it relies on before it builds objects. Scene loads are
 * checked through LoadsAfter, which asserts that nothing loads until the last frame of the given
 * span.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// The player starts at height 500, clear of the size-10 triggers placed at x = 100 and beyond,
    /// so it touches one only when Enter moves it there.
    /// </summary>
    static GameObject Player() => Body("Player", new Vector3(0, 500, 0));

    [Theory]
    [InlineData(typeof(robotlevel), "skybattleslevel2")]
    [InlineData(typeof(bomberlevel), "skybattleslevel9")]
    [InlineData(typeof(cavelevel), "skybattleslevel12")]
    [InlineData(typeof(cyclopslevel), "skybattleslevel11")]
    [InlineData(typeof(dragonlevel), "skybattleslevel8")]
    [InlineData(typeof(fishlevel), "skybattleslevel10")]
    [InlineData(typeof(trolllevel), "skybattleslevel6")]
    public void J08_a_portal_takes_the_player_swaps_its_material_plays_and_loads_its_level_1_s_later(Type portal, string level)
    {
        // Trigger<AudioSource> gives the renderer, animation and trigger collider that a script
        // gets. The portal type is only known from the row, so it is added through the reflective
        // Add overload.
        var trigger = Add(Trigger<AudioSource>(new Vector3(100, 0, 0)).gameObject, portal);
        var mat = new Material();
        // Each portal type has a public field mat. Setting it to a fresh material lets the test
        // check by reference that this exact material ends up on the renderer.
        portal.GetField("mat").SetValue(trigger, mat);
        var renderer = trigger.renderer;
        var sound = trigger.audio;
        var player = Player();
        Enter(player, trigger);
        // Comparing with null holds for a destroyed Unity object, so this checks that the portal
        // destroyed the player in the entering frame.
        Assert.True(player == null);
        Assert.Same(mat, renderer.material);
        Assert.True(sound.isPlaying);
        // The load is due one second after the entering frame. LoadsAfter runs the frames up to
        // the last one, asserts nothing loaded, then runs that frame and expects exactly this
        // scene.
        LoadsAfter(1, level);
    }

    /// <summary>
    /// Keeps the pieces Level builds so a test can reach the player, its gems script, the fade
    /// object and the pickup sound.
    /// </summary>
    sealed class GemLevel
    {
        public gems gems;
        public GameObject player, fade;
        public AudioSource ding;
        public GameObject Gem(float x)
        {
            // Gems are size-4 kinematic bodies tagged gem, made into triggers so the player can
            // pass into them.
            var gem = Body("gem", new Vector3(x, 0, 0), 4);
            gem.collider.isTrigger = true;
            return gem;
        }
    }

    /// <summary>
    /// Builds a player that carries the gems script with both quotas. Separate objects supply the
    /// pickup sound (ss), the gemscale transform and a fade object. The fade object's renderer
    /// starts disabled and has a fade clip, so a test can see the level-end fade switch on.
    /// </summary>
    static GemLevel Level(float gemQuota, float bossQuota)
    {
        var l = new GemLevel { player = Body("Player", new Vector3(0, 500, 0)) };
        l.gems = Add<gems>(l.player);
        l.gems.howmanygems = gemQuota;
        l.gems.howmanybosskills = bossQuota;
        // The assignment inside the call sets gems.ss and hands the same object to Add, so ding is
        // the AudioSource on ss.
        l.ding = Add<AudioSource>(l.gems.ss = Obj());
        l.gems.gemscale = Obj().transform;
        l.gems.fade = l.fade = Obj();
        Add<Renderer>(l.fade).enabled = false;
        Clips(l.fade, "fade");
        return l;
    }

    [Fact]
    public void J09_gems_count_to_the_quota_and_the_level_ends_in_the_score_scene()
    {
        // With a gem quota of 2 and no boss quota, the second gem ends the level. The third gem
        // shows what a pickup does after the end.
        var l = Level(2, 0);
        var body = l.player.rigidbody;
        GameObject first = l.Gem(100), second = l.Gem(200), third = l.Gem(300);
        Enter(l.player, first.collider);
        Engine.Frame();
        Assert.Equal(1, spmaster.gemcount);
        Assert.True(first == null);
        // Starting from a new object's unit scale, one gem leaves gemscale's x at 1.245, compared
        // to four decimals.
        Assert.Equal(1.245f, l.gems.gemscale.localScale.x, 4);
        Assert.Equal(1, l.ding.timesPlayed);
        Assert.False(spmaster.levelend);

        // The second gem meets the quota within its own entering frame. levelend is set, the
        // body's drag becomes 500, and the fade renderer and clip start.
        Enter(l.player, second.collider);
        Assert.True(spmaster.levelend);
        Assert.Equal(500, body.drag);
        Assert.True(l.fade.renderer.enabled);
        Assert.True(l.fade.animation.IsPlaying("fade"));
        // After the level has ended, a third gem is neither counted nor destroyed: gemcount stays
        // at 2 and the object survives.
        Enter(l.player, third.collider);
        Engine.Frame();
        Assert.Equal(2, spmaster.gemcount);
        Assert.False(third == null);

        // The score scene is due 3 s after the ending frame. Two frames have run since then (the
        // third gem's entering frame and the extra one), so they come off the span.
        LoadsAfter(3 - 2 * Engine.DeltaTime, "score");
    }

    [Theory]
    [InlineData(0, false, 0, true)]
    [InlineData(0, false, 1, false)]
    [InlineData(12, true, 1, true)]
    [InlineData(11, true, 1, false)]
    public void J09_the_level_ends_when_gem_and_boss_quotas_are_met_or_on_level_12_when_it_already_ended(int level, bool ended, int bossQuota, bool ends)
    {
        // Each row takes one gem with gem quota 1, and the gems script's once flag shows whether
        // the ending ran. A boss quota of 0 ends the level; a quota of 1 with boss kills left
        // unset does not. On level 12 a level that had already ended ends again, and on level 11
        // it does not.
        spmaster.level = level;
        spmaster.levelend = ended;
        var l = Level(1, bossQuota);
        Enter(l.player, l.Gem(100).collider);
        Assert.Equal(ends, l.gems.once);
    }

    [Fact]
    public void J10_the_mission_stats_add_250_a_gem_500_a_kill_and_1500_a_boss_kill()
    {
        // The starting score of 100 plus 4 gems × 250, 3 kills × 500 and 1 boss kill × 1500 gives
        // 100 + 1000 + 1500 + 1500 = 4100. One frame writes this total back to spmaster.score.
        spmaster.score = 100;
        spmaster.gemcount = 4;
        spmaster.enemykill = 3;
        spmaster.bosskills = 1;
        var stats = Script<endstatsguisp>();
        var text = Add<GUIText>(stats.gameObject);
        Engine.Frame();
        Assert.Equal(4100, spmaster.score);
        // The text must match exactly, including the double spaces and the blank line before the
        // total.
        Assert.Equal("Time bonus:  0 Points\nGems collected : 4\nEnemies destroyed : 3\nBoss Kills : 1\n\n Total score:  4100", text.text);
        Assert.Equal(new Vector3(0.5f, 0.55f, 0), stats.transform.position);
        // able is false after the first frame and true three seconds later.
        Assert.False(stats.able);
        Engine.Seconds(3);
        Assert.True(stats.able);
    }

    [Fact]
    public void J10_the_level_12_stats_leave_out_the_boss_line()
    {
        // On level 12 the single boss kill still brings the total to 1500, but no boss line is
        // printed.
        spmaster.level = 12;
        spmaster.bosskills = 1;
        var text = Add<GUIText>(Script<endstatsguisp>().gameObject);
        Engine.Frame();
        Assert.Equal("Time bonus:  0 Points\nGems collected : 0\nEnemies destroyed : 0\n\n Total score:  1500", text.text);
    }

    /// <summary>
    /// Sets the level, moves a new player into a trigger that carries script T, runs the given
    /// seconds, and returns a copy of every scene load queued so far. Callers compare the whole
    /// list, order included.
    /// </summary>
    static string[] Next<T>(int level, float seconds) where T : Component
    {
        spmaster.level = level;
        var trigger = Trigger<T>(new Vector3(100, 0, 0));
        Enter(Player(), trigger);
        Engine.Seconds(seconds);
        return Engine.Loads.ToArray();
    }

    [Theory]
    [InlineData(9, new[] { "skybattleslevel8" })]
    [InlineData(8, new[] { "skybattleslevel6", "skybattleslevel10" })]
    [InlineData(10, new[] { "skybattleslevel2" })]
    [InlineData(6, new[] { "skybattleslevel2" })]
    [InlineData(2, new[] { "skybattleslevel10" })]
    [InlineData(12, new[] { "skybattleslevel11" })]
    [InlineData(11, new[] { "skybattleslevel12" })]
    [InlineData(7, new string[0])]
    public void J10_continue_loads_the_next_mission_of_the_level(int level, string[] loads)
    {
        // Level 8 queues two scenes in this order and level 7 queues none. In every case the
        // cursor is hidden afterwards.
        Assert.Equal(loads, Next<continuemission>(level, 1));
        Assert.False(Screen.showCursor);
    }

    [Theory]
    [InlineData(9, "skybattleslevel8")]
    [InlineData(8, "skybattleslevel10")]
    [InlineData(10, "skybattleslevel2")]
    [InlineData(2, "skybattleslevel10")]
    public void J10_replay_loads_the_scene_of_the_level(int level, string scene)
    {
        // Unlike continue, replay on level 8 queues only the level 10 scene.
        Assert.Equal(new[] { scene }, Next<replay>(level, 1));
    }

    [Theory]
    [InlineData(2)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(9)]
    [InlineData(10)]
    [InlineData(11)]
    [InlineData(12)]
    [InlineData(14)]
    public void J10_replaymission_zeroes_the_score_and_reloads_the_mission_of_the_level(int level)
    {
        // Report is cleared before the run. The level's own scene must be queued within two
        // seconds, and the score of 5000 must be back to 0.
        mpmaster.report = false;
        spmaster.score = 5000;
        Assert.Equal(new[] { "skybattleslevel" + level }, Next<replaymission>(level, 2));
        Assert.Equal(0, spmaster.score);
    }

    [Fact]
    public void J10_replaymission_on_mobile_pings_the_server()
    {
        // WebServer sets the WWW server variable to a local server that logs each GET with its
        // status. Requests polls that log for up to about five seconds until the ping appears.
        mpmaster.mobile = true;
        using var server = new WebServer();
        Next<replaymission>(9, 1);
        Assert.Contains("GET www.studio.example/demoandroidreplay.txt 404", server.Requests());
    }

    [Fact]
    public void J11_the_mission_timer_steps_its_bar_and_ends_the_mission_after_end_seconds()
    {
        // With one-second steps and end at 2.5 s, after just over a second the bar is hidden and
        // its offset has stepped to -0.1. By 2.52 s in total, scoreend is queued and both time
        // objects are destroyed.
        var timer = Script<timerm>();
        timer.inter = 1;
        timer.inter2 = 1;
        timer.end = 2.5f;
        timer.time1 = Obj();
        timer.time2 = Obj();
        var bar = timer.renderer;
        Engine.Seconds(1.02f);
        Assert.False(bar.enabled);
        Assert.Equal(-0.1f, bar.material.mainTextureOffset.x, 4);
        Engine.Seconds(1.5f);
        Assert.Equal(new[] { "scoreend" }, Engine.Loads);
        Assert.True(timer.time1 == null && timer.time2 == null);
    }

    [Fact]
    public void J11_lb_counts_the_timer_and_wraps_its_offset_and_timer2_wraps_at_zero()
    {
        // With a half-second interval, lb adds one to spmaster.timer per step, and its offset
        // reads 0.9 after the first step and 0.8 after the second. timer2 starts from t = 0.2 and
        // reads 0.1 after about one second and 0.5 a second later.
        var lb = Script<lb>();
        lb.inter = 0.5f;
        var t2 = Script<timer2>();
        t2.inter = 1;
        t2.inter2 = 1;
        t2.t = 0.2f;
        Engine.Seconds(0.52f);
        Assert.Equal(1, spmaster.timer);
        Assert.Equal(0.9f, lb.renderer.material.mainTextureOffset.x, 4);
        Engine.Seconds(0.5f);
        Assert.Equal(2, spmaster.timer);
        Assert.Equal(0.8f, lb.renderer.material.mainTextureOffset.x, 4);
        Assert.Equal(0.1f, t2.renderer.material.mainTextureOffset.x, 4);
        Engine.Seconds(1);
        Assert.Equal(0.5f, t2.renderer.material.mainTextureOffset.x, 4);
    }
}
