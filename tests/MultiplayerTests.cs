/*
 * Multiplayer tests check how mpmaster's gamestart flag and the two players' scores and kills
 * drive lobby and in-match scripts. Empty objects tagged damagep1, damagep2, Player, enemyplane or
 * p2rate are enough for the scripts to find, and tests move, scale or destroy them to change what
 * the scripts see. Checks are made after Engine.Seconds or counted frames, since most of these
 * scripts act on a timer rather than every frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MultiplayerTests : GameTest
{
    [Fact]
    public void J12_gamestart_follows_the_damage_markers_and_the_music_starts_once_and_stops_when_one_goes()
    {
        // With both damage markers present, gamestart turns on at the 46th frame. The music and
        // the beginaa sound are each played once however long the game runs, and 46 frames after
        // one marker is destroyed, gamestart and the music are off.
        var master = Script<mpmaster>();
        var begin = Add<AudioSource>(master.beginaa = Obj());
        var music = master.audio;
        var p1 = Obj("damagep1");
        Obj("damagep2");
        Engine.Frames(45);
        Assert.False(mpmaster.gamestart);
        Engine.Frame();
        Assert.True(mpmaster.gamestart);
        Assert.True(music.isPlaying);
        Engine.Frames(50);
        Assert.Equal(1, music.timesPlayed);
        Assert.Equal(1, begin.timesPlayed);
        Object.Destroy(p1);
        Engine.Frames(46);
        Assert.False(mpmaster.gamestart);
        Assert.False(music.isPlaying);
    }

    [Fact]
    public void J12_enemy_copies_are_removed_while_no_game_runs()
    {
        // A leftgame object tagged enemyplane survives a second of running game and is destroyed
        // within a second of gamestart being cleared.
        var enemy = Add<leftgame>(Obj("enemyplane"));
        mpmaster.gamestart = true;
        Engine.Seconds(1.02f);
        Assert.False(enemy == null);
        mpmaster.gamestart = false;
        Engine.Seconds(1);
        Assert.True(enemy == null);
    }

    [Fact]
    public void J12_while_waiting_the_scores_reset_and_the_blade_cuts_only_in_a_game()
    {
        // While no game runs, each check zeroes both scores, shows mat2 and makes the blade
        // collider solid. Once gamestart is set, scores are kept, mat1 is shown and the blade
        // becomes a trigger again.
        var wait = Script<waitingforplayers>();
        wait.mat1 = new Material();
        wait.mat2 = new Material();
        var blade = Add<onoffblade>(Obj());
        Add<Collider>(blade.gameObject).isTrigger = true;
        mpmaster.p1score = 3;
        mpmaster.p2score = 4;
        Engine.Seconds(1.02f);
        Assert.Equal(0, mpmaster.p1score + mpmaster.p2score);
        Assert.Same(wait.mat2, wait.renderer.sharedMaterial);
        Assert.False(blade.collider.isTrigger);
        mpmaster.gamestart = true;
        mpmaster.p1score = 3;
        Engine.Seconds(1);
        Assert.Equal(3, mpmaster.p1score);
        Assert.Same(wait.mat1, wait.renderer.sharedMaterial);
        Assert.True(blade.collider.isTrigger);
    }

    [Fact]
    public void J12_the_beam_turns_on_within_rad_of_a_player_and_off_when_both_are_away()
    {
        // With rad 50, the enemy at distance 30 is in range and the player at 100 is not, so the
        // beam is tagged kill and shown. Moving the enemy to 80 puts both out of range and the
        // beam turns off; its sound still plays for a second and stops a second later.
        mpmaster.gamestart = true;
        var beam = Script<onoffbeam>();
        beam.rad = 50;
        beam.part = Particles();
        Obj("Player", new Vector3(100, 0, 0));
        var enemy = Obj("enemyplane", new Vector3(0, 0, 30));
        Engine.Seconds(1.02f);
        Assert.Equal("kill", beam.tag);
        Assert.True(beam.renderer.enabled);
        Assert.True(beam.part.isPlaying);
        enemy.transform.position = new Vector3(0, 0, 80);
        Engine.Seconds(1);
        Assert.Equal("Untagged", beam.tag);
        Assert.False(beam.renderer.enabled);
        Assert.False(beam.part.isPlaying);
        Assert.True(beam.audio.isPlaying);
        Engine.Seconds(1);
        Assert.False(beam.audio.isPlaying);
    }

    [Fact]
    public void J12_the_warning_plays_when_an_enemy_plane_is_ahead_in_a_game()
    {
        // The enemy enters before the game starts and no clip plays. Setting gamestart makes the
        // next frame start the enemyahead clip while the plane is still inside.
        var ahead = Trigger<enemyahead>(Vector3.zero);
        var warning = Clips(ahead.message = Obj(), "enemyahead");
        Enter(Body("enemyplane", new Vector3(0, 100, 0)), ahead);
        Assert.False(warning.isPlaying);
        mpmaster.gamestart = true;
        Engine.Frame();
        Assert.True(warning.IsPlaying("enemyahead"));
    }

    [Fact]
    public void J13_the_score_labels_follow_the_scores()
    {
        var p1 = Add<GUIText>(Add<scorep1gui>(Obj()).gameObject);
        var p2 = Add<GUIText>(Add<scorep2gui>(Obj()).gameObject);
        mpmaster.p1score = 7;
        mpmaster.p2score = 9;
        Engine.Seconds(0.32f);
        Assert.Equal("7", p1.text);
        Assert.Equal("9", p2.text);
    }

    /// <summary>
    /// Creates ten renderers and stores each object in the rate script's fields s1 to s10 by
    /// reflection. The array keeps that order, so index i holds star i + 1.
    /// </summary>
    static Renderer[] Stars(Component rate) => Enumerable.Range(1, 10).Select(i =>
    {
        var star = Add<Renderer>(Obj());
        rate.GetType().GetField("s" + i).SetValue(rate, star.gameObject);
        return star;
    }).ToArray();

    /// <summary>
    /// The expected visibility is the first n of ten stars on and the rest off.
    /// </summary>
    static bool[] Shown(int n) => Enumerable.Range(0, 10).Select(i => i < n).ToArray();

    [Theory]
    [InlineData(0, 1)]
    [InlineData(5, 2)]
    [InlineData(20, 2)]
    [InlineData(21, 3)]
    [InlineData(41, 4)]
    [InlineData(61, 5)]
    [InlineData(81, 6)]
    [InlineData(101, 7)]
    [InlineData(201, 8)]
    [InlineData(401, 9)]
    [InlineData(601, 10)]
    public void J13_p1rate_shows_the_stars_of_the_highest_kill_threshold_passed(int kills, int stars)
    {
        // Kills are read from PlayerPrefs key p1kills. 0 kills shows one star and 5 or 20 show
        // two; each step from 21, 41, 61, 81, 101, 201, 401 and 601 adds one more, up to ten.
        PlayerPrefs.SetInt("p1kills", kills);
        var shown = Stars(Add<p1rate>(Obj()));
        Engine.Frame();
        Assert.Equal(Shown(stars), shown.Select(s => s.enabled));
    }

    [Fact]
    public void J13_p2rate_hides_the_stars_until_the_game_starts_then_reads_the_kills_from_the_p2rate_object()
    {
        var shown = Stars(Add<p2rate>(Obj()));
        Engine.Frame();
        Assert.Equal(Shown(0), shown.Select(s => s.enabled));
        // p2rate takes the opponent's kills from the x position of an object tagged p2rate. 45.9
        // becomes 45, which lies between 41 and 60 and so shows four stars.
        Obj("p2rate", new Vector3(45.9f, 0, 0));
        mpmaster.gamestart = true;
        Engine.Seconds(6);
        Assert.Equal(45, mpmaster.p2kills);
        Assert.Equal(Shown(4), shown.Select(s => s.enabled));
    }

    [Theory]
    [InlineData(0.25f, true)]
    [InlineData(0f, false)]
    [InlineData(0.26f, false)]
    public void J13_planestatus_emits_smoke_for_a_damage_scale_in_0_to_a_quarter(float scale, bool smoke)
    {
        // The emitters start opposite to the expected state, so a pass shows a change. A scale of
        // exactly 0.25 smokes, while 0 and 0.26 do not.
        var s1 = Add<ParticleEmitter>(Obj("p1smoke1"));
        var s2 = Add<ParticleEmitter>(Obj("p1smoke2"));
        s1.emit = s2.emit = !smoke;
        Obj("Player");
        Add<planestatus>(Obj("damagep1")).transform.localScale = new Vector3(scale, 1, 1);
        Engine.Seconds(0.28f);
        Assert.Equal(smoke, s1.emit);
        Assert.Equal(smoke, s2.emit);
    }

    [Fact]
    public void J13_smokep1_hides_the_plane_at_zero_damage_scale_and_shows_it_at_one()
    {
        // smokep1 on the damagep2 object hides the enemyplane renderer at damage scale 0 and shows
        // it again at 1, each within about a quarter second.
        Add<ParticleEmitter>(Obj("p2smoke1"));
        Add<ParticleEmitter>(Obj("p2smoke2"));
        var plane = Add<Renderer>(Obj("enemyplane"));
        var smoke = Add<smokep1>(Obj("damagep2"));
        smoke.transform.localScale = new Vector3(0, 1, 1);
        Engine.Seconds(0.28f);
        Assert.False(plane.enabled);
        smoke.transform.localScale = Vector3.one;
        Engine.Seconds(0.25f);
        Assert.True(plane.enabled);
    }
}
