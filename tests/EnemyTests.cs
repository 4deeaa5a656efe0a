/*
 * Checks the enemy and boss scripts in a simulated Unity scene. Each fact builds the objects a
 * script expects with the scene helpers (Obj, Add, Trigger, Body, Clips, Particles), wires them
 * into the script's public fields, and advances time with Engine.Frame, Frames or Seconds. It then
 * asserts on transforms, clips, colliders, renderers and the spmaster counters. Missile hits go
 * through Hit and trigger contacts through Enter. Facts that assert a counter such as enemykill or
 * bosskills is 0 before any hit rely on it starting at its default value.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static BossTests;

public class EnemyTests : GameTest
{
    /// <summary>
    /// Wires a round script and its waypoint with the objects they read: a body with both cycplane
    /// clips, five pivots in p, the enemyplane transform, and two collider holders s1 and s2. It
    /// then points the waypoint's otherscript at the round script. Both parameters are dynamic, so
    /// the same wiring serves planegoround with planeway and planegoround2 with planeway2. A
    /// misspelled member fails only when the fact runs.
    /// </summary>
    static void Circle(dynamic round, dynamic way)
    {
        round.pl = Obj();
        Clips(round.pl, "cycplaneright", "cycplaneleft");
        // Five pivots, so whichparent can index p from 0 to 4 in the loop below.
        round.p = Enumerable.Range(0, 5).Select(i => Obj().transform).ToArray();
        round.enemyplane = Obj().transform;
        round.s1 = Obj();
        round.s2 = Obj();
        Add<Collider>((GameObject)round.s1);
        Add<Collider>((GameObject)round.s2);
        way.otherscript = round;
    }

    [Fact]
    public void J19_pivots_turn_40_degrees_a_second_and_waypoints_switch_pivot_or_drop_the_colliders()
    {
        var round = Add<planegoround>(Obj());
        var way = Trigger<planeway>(new Vector3(100, 0, 0));
        Circle(round, way);
        var round2 = Add<planegoround2>(Obj());
        var way2 = Trigger<planeway2>(new Vector3(200, 0, 0));
        Circle(round2, way2);
        // After one simulated second, pivot 1 must read 40 degrees of local yaw. That is one
        // second at 40 degrees a second. The third Assert.Equal argument is the decimal precision.
        Engine.Seconds(1);
        Assert.Equal(40, round.p[1].localEulerAngles.y, 1);
        GameObject plane = Body("enemy", Vector3.zero), plane2 = Body("enemy2", Vector3.zero);
        bool switched = false, skipped = false, switched2 = false, skipped2 = false;
        // Each of the 20 rounds parks both planes on their waypoints for two frames, samples the
        // flags, then moves them to the origin for a frame so that the next round is a new entry.
        // The flags are OR-ed, so a single switch or drop anywhere in the loop is enough.
        for (int i = 0; i < 20; i++)
        {
            plane.transform.position = way.transform.position;
            plane2.transform.position = way2.transform.position;
            Engine.Frames(2);
            // A switch counts only when the enemy plane is parented under the pivot that
            // whichparent names and that index is above 1. Staying on pivot 0 or 1 never sets the
            // flag.
            switched |= round.enemyplane.parent == round.p[round.whichparent] && round.whichparent > 1;
            skipped |= !round.s1.collider.enabled;
            switched2 |= round2.enemyplane.parent == round2.p[round2.whichparent] && round2.whichparent > 1;
            skipped2 |= !round2.s1.collider.enabled;
            plane.transform.position = plane2.transform.position = Vector3.zero;
            Engine.Frame();
        }
        Assert.True(switched && skipped && switched2 && skipped2);
    }

    [Fact]
    public void J19_hits_past_the_limit_kill_the_plane_count_the_kill_and_bring_it_back_after_8_s()
    {
        var die = Trigger<enemyplanedie>(Vector3.zero);
        // With hitlimit 1, the first hit must not yet count a kill. The kill is in place once the
        // third hit has landed.
        die.hitlimit = 1;
        die.part = Particles();
        var plane = Add<Renderer>(die.plane = Obj());
        var prop = Add<Renderer>(die.prop = Obj());
        // Both explosion fields share one prefab, so the later count of two xplo clones covers
        // both spawns.
        die.xplo = die.xplo2 = Engine.Prefab(Obj(name: "xplo"));
        var reset = die.reset = Add<resetplane>(Obj());
        var birth = Clips(reset.resetplaneanim = Obj(), "birth1", "birth2");
        // Both reset collider fields point at one object far below the scene, so a single Collider
        // carries the state asserted later.
        var col = Add<Collider>(reset.col1 = reset.col2 = Obj(position: new Vector3(0, -500, 0)));
        var missile = Missile();
        Hit(missile, die);
        Assert.Equal(0, spmaster.enemykill);
        Hit(missile, die);
        Hit(missile, die);
        Assert.Equal(1, spmaster.enemykill);
        // The hit counter h is back at 0 after the kill.
        Assert.Equal(0, die.h);
        Assert.False(plane.enabled || prop.enabled);
        Assert.Equal(2, Count("xplo(Clone)"));
        // Four seconds after the kill the collider is still off while birth2 plays. By eight
        // seconds the collider and both renderers are back, and able is false again.
        Engine.Seconds(4);
        Assert.False(col.enabled);
        Assert.True(birth.IsPlaying("birth2"));
        Engine.Seconds(4);
        Assert.True(col.enabled && plane.enabled && prop.enabled);
        Assert.False(die.able);
    }

    [Fact]
    public void J23_dragons_chase_fire_within_450_for_2_to_6_s_and_idle_beyond_900()
    {
        // The target sits 400 away on z, inside the 450 fire range named by the fact.
        var target = Obj("target", new Vector3(0, 0, 400));
        var dragon = Script<navmeshdragonsp2>();
        var agent = Add<NavMeshAgent>(dragon.gameObject);
        var moves = Clips(dragon.drag = Obj(), "fly", "idle", "fire");
        dragon.torchaa = Script<AudioSource>().gameObject;
        dragon.fire1 = Particles();
        dragon.fire2 = Particles();
        dragon.firecol = Obj();
        // Speed 10 is used while firing and 40 afterwards, as the agent.speed checks show.
        dragon.lowspeed = 10;
        dragon.highspeed = 40;
        // One frame at range 400 must already start the fire state: the flag, the first particles,
        // the torch audio, the fire clip at speed 0.8 and the agent at lowspeed.
        Engine.Frame();
        Assert.True(dragon.fire && dragon.fire1.isPlaying && dragon.torchaa.audio.isPlaying);
        Assert.True(moves.IsPlaying("fire"));
        Assert.Equal(0.8f, moves["fire"].speed);
        Assert.Equal(10, agent.speed);
        // The fire collider carries the enemymissile tag at 2 s and is Untagged again by 6 s,
        // which bounds the firing window.
        Engine.Seconds(2);
        Assert.Equal("enemymissile", dragon.firecol.tag);
        Engine.Seconds(4);
        Assert.Equal("Untagged", dragon.firecol.tag);
        // Six seconds at lowspeed bring the dragon from the origin to z 55–65 toward the target.
        Assert.InRange(dragon.transform.position.z, 55, 65);
        Engine.Seconds(1);
        Assert.Equal(40, agent.speed);
        Assert.False(dragon.fire || dragon.fire1.isPlaying);
        // Moving the target to 5000 puts it beyond 900. Just over 3 s later the dragon must be
        // idle with the idle clip playing.
        target.transform.position = new Vector3(0, 0, 5000);
        Engine.Seconds(3.02f);
        Assert.True(dragon.idle);
        Assert.True(moves.IsPlaying("idle"));
    }

    [Fact]
    public void J23_each_dragon_down_counts_a_boss_kill_and_the_level_ends_with_gems_and_kills_met()
    {
        // gemcount already equals each part's gemlimit of 2, so only the kills decide the ending.
        // Level 8 must become 9 when the level ends.
        spmaster.gemcount = 2;
        spmaster.level = 8;
        var ending = Ending();
        var bosses = new[] { Obj(), Obj() };
        // Two bosses, each with one hitdragon part numbered 1 and 2 by whichdragon. ttlbosses 2
        // means the level can end only after both are down.
        var parts = bosses.Select((boss, i) =>
        {
            var p = Part<hitdragon>(new Vector3(100 * i, 0, 0), boss);
            p.bosshitlimit = 1;
            p.gemlimit = 2;
            p.ttlbosses = 2;
            p.whichdragon = i + 1;
            p.other = ending;
            return p;
        }).ToArray();
        var missile = Missile();
        Hit(missile, parts[0]);
        // Three frames let the destroyed boss compare equal to null through Unity's overloaded ==
        // before the counters are read.
        Engine.Frames(3);
        Assert.Equal(1, spmaster.bosskills);
        Assert.True(bosses[0] == null);
        Assert.False(spmaster.levelend);
        Hit(missile, parts[1]);
        Engine.Frames(3);
        Assert.Equal(2, spmaster.bosskills);
        // enemykill also reaches 2, so each boss kill is counted as an enemy kill too.
        Assert.Equal(2, spmaster.enemykill);
        Assert.True(spmaster.levelend);
        Assert.Equal(9, spmaster.level);
        Assert.True(parts[1].message.animation.IsPlaying("message2"));
        // RunUntil polls for up to 200 steps until a scene load is requested. Only "score" may be
        // requested.
        Assert.True(Engine.RunUntil(() => Engine.Loads.Count > 0, 200));
        Assert.Equal(new[] { "score" }, Engine.Loads);
    }

    /// <summary>Destroys n parts of a boss whose total the part script counts; true once the boss is gone.</summary>
    static bool BreaksAfter<T>(int n) where T : Component
    {
        var boss = Obj();
        // The n parts share one boss and are spaced 100 apart on x.
        var parts = Enumerable.Range(0, n).Select(i => Part<T>(new Vector3(100 * i, 0, 0), boss)).ToArray();
        var missile = Missile();
        // All but the last part are hit first. before records whether the boss was already gone at
        // that point, which makes the result false.
        foreach (var p in parts.Take(n - 1)) Hit(missile, p);
        Engine.Frames(3);
        bool before = boss == null;
        Hit(missile, parts[n - 1]);
        Engine.Frames(3);
        // message is read through dynamic because T is only constrained to Component. The cast to
        // GameObject lets the animation lookup compile.
        return !before && boss == null && ((GameObject)((dynamic)parts[n - 1]).message).animation.IsPlaying("message2");
    }

    [Fact]
    public void J23_the_second_dragon_falls_at_its_eleventh_part_and_J26_the_airship_at_its_ninth()
    {
        // BreaksAfter with 11 parts must end with airshiphits2 at 11, one per destroyed part. The
        // airship then does the same with airshiphits at 9. Each call reads its own counter, so
        // the totals do not mix.
        Assert.True(BreaksAfter<hitdragon2>(11));
        Assert.Equal(11, spmaster.airshiphits2);
        Assert.True(BreaksAfter<hitairship>(9));
        Assert.Equal(9, spmaster.airshiphits);
    }

    [Fact]
    public void J23_dead_dragon_parts_rise_sink_and_go()
    {
        var part = Add<dragondieparts>(Body("Untagged", Vector3.zero));
        Add<dragondieposy>(part.gameObject);
        // The collider sits far below the part. Only its enabled flag is checked.
        var col = Add<Collider>(part.col = Obj(position: new Vector3(0, -900, 0)));
        // After one frame the part must be lifted to y 100, and t must fall in the range -6444 to
        // -3223.
        Engine.Frame();
        Assert.Equal(100, part.transform.position.y);
        Assert.InRange(part.t, -6444, -3223);
        // By one second the part's drag is 2.75 and its collider is off. Fourteen more seconds, 15
        // in all, must destroy it.
        Engine.Seconds(1);
        Assert.Equal(2.75f, part.rigidbody.drag);
        Assert.False(col.enabled);
        Engine.Seconds(14);
        Assert.True(part == null);
    }

    [Fact]
    public void J24_paired_parts_count_as_one_hit_and_the_kill_saves_its_heading()
    {
        var boss = Obj();
        // A boss yaw of 123 is what the kill must save into spmaster.fishroto.
        boss.transform.eulerAngles = new Vector3(0, 123, 0);
        var pair = new[] { Part<hitfish>(Vector3.zero, boss), Part<hitfish>(new Vector3(100, 0, 0), boss) };
        foreach (var p in pair)
        {
            p.bosshitlimit = 1;
            p.gemlimit = 1;
            p.whichdragon = 1;
            p.diepivot = Obj().transform;
            p.damage1 = Add<Renderer>(Obj()).gameObject;
            p.damage1.renderer.enabled = false;
        }
        // The two parts point at each other through otherfishhit. Both are hit, yet bosshits ends
        // at 1, so the pair counts as a single hit.
        pair[0].otherfishhit = pair[1];
        pair[1].otherfishhit = pair[0];
        var missile = Missile();
        Hit(missile, pair[0]);
        Engine.Frames(3);
        Hit(missile, pair[1]);
        Engine.Frames(3);
        Assert.Equal(1, spmaster.bosshits);
        Assert.True(pair[1].end && pair[1].damage1.renderer.enabled);
        Assert.Equal(1, spmaster.bosskills);
        // fishroto holds the 123-degree heading to two decimals, and a new fishdieroto copies it
        // onto its own yaw within one frame.
        Assert.Equal(123, spmaster.fishroto, 2);
        Assert.True(boss == null);
        var wreck = Add<fishdieroto>(Obj());
        Engine.Frame();
        Assert.Equal(123, wreck.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void J24_the_monster_lunges_at_the_target_or_throws_a_rock()
    {
        var monster = Script<fishes>();
        var moves = Clips(monster.gameObject, "fish1");
        monster.target = Obj(position: new Vector3(30, 0, 40)).transform;
        monster.myt = Obj().transform;
        monster.roar = Script<AudioSource>().gameObject;
        monster.f2 = Obj();
        var rock = Clips(monster.f2, "searock1");
        monster.missile = Add<firefishmissile>(Obj());
        monster.missile.missile = Engine.Prefab(Obj(name: "fishmissile"));
        // Just over 8 s in, the monster has drawn randy. Below 10 it lunges and otherwise it
        // throws a rock, so the fact checks whichever branch was drawn.
        Engine.Seconds(8.02f);
        if (monster.randy < 10)
        {
            Assert.True(moves.IsPlaying("fish1"));
            // The lunge moves myt onto the target at (30, 0, 40). Three seconds later the fish
            // missile clone must sit at (0, 0, 50).
            Assert.Equal(new Vector3(30, 0, 40), monster.myt.position);
            Engine.Seconds(3);
            Assert.Equal(new Vector3(0, 0, 50), GameObject.Find("fishmissile(Clone)").transform.position);
        }
        else
        {
            Assert.True(rock.IsPlaying("searock1"));
            // randy2 picks the expected rock yaw from 0, 180, 300 or 100 degrees.
            Assert.Equal(new[] { 0f, 180, 300, 100 }[monster.randy2], monster.f2.transform.eulerAngles.y, 2);
        }
        // One boss kill must stop both the lunge and the rock animations within 5 s.
        spmaster.bosskills = 1;
        Engine.Seconds(5);
        Assert.False(moves.isPlaying || rock.isPlaying);
    }

    [Fact]
    public void J24_fish_missiles_home_then_fall_and_blow_up_on_the_world()
    {
        // The target is 5000 ahead on z, so after one second the missile must be moving toward +z.
        Obj("target", new Vector3(0, 0, 5000));
        var missile = Body("Untagged", Vector3.zero);
        missile.rigidbody.isKinematic = false;
        var fm = Add<fishmissile>(missile);
        fm.xplo = Engine.Prefab(Obj(name: "fxplo"));
        Engine.Seconds(1);
        Assert.True(fm.able && missile.rigidbody.velocity.z > 0);
        // At 7 s in all the missile has switched to downy and falls with negative y velocity.
        Engine.Seconds(6);
        Assert.True(fm.downy && missile.rigidbody.velocity.y < 0);
        // The world trigger is placed far from the missile. The contact comes from the explicit
        // Enter, after which the missile is destroyed and an fxplo clone exists.
        var world = Body("world", new Vector3(0, 9000, 0), 1000);
        world.collider.isTrigger = true;
        Enter(missile, world.collider);
        Engine.Frame();
        Assert.True(missile == null);
        Assert.NotNull(GameObject.Find("fxplo(Clone)"));
    }

    [Fact]
    public void J24_splashes_play_on_the_water_and_fade_away()
    {
        var splash = Trigger<fishsplash>(Vector3.zero);
        splash.part = Particles();
        splash.splasher = Particles();
        // A floor body entering the splash trigger starts both particle systems at once.
        Enter(Body("floor", new Vector3(0, 900, 0)), splash);
        Assert.True(splash.part.isPlaying && splash.splasher.isPlaying);
        var fade = Script<gosplash>();
        fade.splashradial2 = Script<Renderer>().gameObject;
        Engine.Frame();
        // The fade starts at alpha 0.2. After 3 s the splash particles have stopped, able is
        // cleared, the fade has sunk to y -96 and alpha lies between 0.25 and 0.3.
        Assert.Equal(0.2f, fade.renderer.material.color.a);
        Engine.Seconds(3);
        Assert.False(splash.part.isPlaying || splash.able);
        Assert.Equal(-96, fade.transform.position.y);
        Assert.InRange(fade.renderer.material.color.a, 0.25f, 0.3f);
        // 11.2 s in all must destroy the fade object.
        Engine.Seconds(8.2f);
        Assert.True(fade == null);
    }

    [Fact]
    public void J25_hits_bring_the_bomber_down_and_it_breaks_into_parts_on_the_floor()
    {
        var plane = Add<dieplane>(Body("Untagged", new Vector3(0, 300, 0), 10));
        Add<Renderer>(plane.gameObject);
        plane.shooter1 = plane.shooter2 = plane.shooter3 = Obj();
        var paths = Clips(plane.root = Obj(), "path1", "path2", "path3");
        plane.re = Script<AudioSource>().gameObject;
        var pieces = Enumerable.Range(1, 10).Select(i =>
        {
            var piece = Add<dieparts>(Body("Untagged", new Vector3(i * 50, -900, 0)));
            // Reflection fills the ten numbered fields otherscript1 to otherscript10. A missing
            // field makes GetField return null, and SetValue then throws.
            typeof(dieplane).GetField("otherscript" + i).SetValue(plane, piece);
            return piece;
        }).ToArray();
        var floor = Body("floor", Vector3.zero, 100);
        floor.collider.isTrigger = true;
        var hit = Part<hitb52>(new Vector3(500, 0, 0), plane.gameObject);
        // With a limit of 1 and one boss in total, a single missile hit downs the bomber and ends
        // the level.
        hit.bosshitlimit = 1;
        hit.ttlbosses = 1;
        hit.other = Ending();
        hit.otherscript = plane;
        Hit(Missile(), hit);
        Engine.Frames(3);
        Assert.Equal(1, spmaster.bosskills);
        Assert.True(plane.shooter1 == null);
        Assert.False(plane.rigidbody.isKinematic);
        Assert.True(spmaster.levelend);
        // Waits up to 140 steps for the bomber's renderer to turn off. By then every piece must be
        // non-kinematic, and one frame later path1 runs at speed 0.0001 with the crash audio
        // playing.
        Assert.True(Engine.RunUntil(() => !plane.renderer.enabled, 140));
        Assert.All(pieces, p => Assert.False(p.rigidbody.isKinematic));
        Engine.Frame();
        Assert.Equal(0.0001f, paths["path1"].speed);
        Assert.True(plane.re.audio.isPlaying);
    }

    [Fact]
    public void J25_the_bomber_follows_waypoints_and_turns_and_climbs_on_tagged_triggers()
    {
        var nav = Add<b52nav>(Obj());
        nav.speed = 50;
        // Two waypoints, one at +x (yaw 90) and one at -z (yaw 180).
        nav.targetroto = new[] { Obj(position: new Vector3(100, 0, 0)), Obj(position: new Vector3(0, 0, -100)) };
        var turns = Script<b52nav2>();
        Clips(turns.gameObject, "straight", "left");
        Add<Collider>(turns.gameObject);
        // The bomber heads at 90 after 1 s, at 180 by 8 s and at 90 again by 15 s, so after the
        // second waypoint it goes back to the first.
        Engine.Seconds(1);
        Assert.Equal(90, nav.transform.eulerAngles.y, 1);
        Engine.Seconds(7);
        Assert.Equal(180, nav.transform.eulerAngles.y, 1);
        Engine.Seconds(7);
        Assert.Equal(90, nav.transform.eulerAngles.y, 1);

        var left = Body("left", new Vector3(0, 900, 0), 4);
        left.collider.isTrigger = true;
        Enter(left, turns.collider);
        Assert.True(turns.animation.IsPlaying("left"));
        var untagged = Body("Untagged", new Vector3(0, 900, 0), 4);
        untagged.collider.isTrigger = true;
        // An untagged trigger must be ignored without logging an error.
        Enter(untagged, turns.collider);
        Assert.Empty(Engine.Errors);
        var up = Body("up", new Vector3(0, 900, 0), 4);
        up.collider.isTrigger = true;
        Enter(up, turns.collider);
        // After the "up" trigger the pitch must read 330–360. Unity reports eulerAngles in 0–360,
        // so a small negative pitch shows up there.
        Engine.Seconds(3);
        Assert.InRange(turns.transform.localEulerAngles.x, 330, 360);
    }

    [Fact]
    public void J25_mines_fly_at_the_player_and_go_after_10_s_and_paths_change_on_bots()
    {
        // The Player is 100 ahead on z. The mine at the origin must move toward +z, and the slow
        // mine at x 100 toward -x.
        Obj("Player", new Vector3(0, 0, 100));
        var mine = Add<b52mine>(Body("Untagged", Vector3.zero));
        mine.rigidbody.isKinematic = false;
        var slow = Add<slowmine>(Body("Untagged", new Vector3(100, 0, 100)));
        slow.rigidbody.isKinematic = false;
        var change = Trigger<changepath>(new Vector3(500, 0, 0));
        change.paths = new[] { "path1", "path2" };
        var paths = Clips(change.root = Obj(), "path1", "path2");
        // An enemybot entering changepath must start one of the listed paths, which is playing by
        // 4 s.
        Enter(Body("enemybot", Vector3.zero), change);
        Assert.True(mine.rigidbody.velocity.z > 0);
        Assert.True(slow.rigidbody.velocity.x < 0);
        Engine.Seconds(4);
        Assert.True(paths.isPlaying);
        // By 10 s in all, both mines are destroyed.
        Engine.Seconds(6);
        Assert.True(mine == null && slow == null);
    }

    [Fact]
    public void J26_four_hits_explode_the_airship()
    {
        var ship = Trigger<airshiphits>(Vector3.zero);
        // Four parts, each with a renderer and a collider, lined up far below the ship.
        var parts = Enumerable.Range(0, 4).Select(i => { var g = Add<Renderer>(Obj(position: new Vector3(i * 30, -900, 0))).gameObject; Add<Collider>(g); return g; }).ToArray();
        ship.go1 = parts[0];
        ship.go2 = parts[1];
        ship.go3 = parts[2];
        ship.go4 = parts[3];
        ship.lt = Add<Light>(Obj()).gameObject;
        var boom = Clips(ship.xplo = Obj(), "boom");
        Engine.Frame();
        // Before any hit the explosion is parked at local y 999.
        Assert.Equal(999, ship.xplo.transform.localPosition.y);
        var missile = Missile();
        // Three hits leave the parts visible. The fourth moves the explosion to local y -1.242009,
        // plays boom and the ship audio, and turns off the parts' renderers and colliders.
        for (int i = 0; i < 3; i++) Hit(missile, ship);
        Assert.True(parts[0].renderer.enabled);
        Hit(missile, ship);
        Assert.Equal(-1.242009f, ship.xplo.transform.localPosition.y);
        Assert.True(boom.isPlaying && ship.audio.isPlaying);
        Assert.False(parts[0].renderer.enabled || parts[0].collider.enabled || parts[1].collider.enabled || parts[3].renderer.enabled);
    }

    [Fact]
    public void J26_the_airship_turns_level_toward_its_target_and_slows_near_it()
    {
        var level = Add<airship1>(Obj());
        // The level target is up and to the right, yet the yaw must become 90 with no pitch or
        // roll, so the turn stays level.
        level.targety = Obj(position: new Vector3(100, 100, 0)).transform;
        var nav = Add<airshipnavigator>(Body("Untagged", Vector3.zero));
        nav.speed = 1;
        nav.target = Obj(position: new Vector3(0, 0, 500)).transform;
        nav.thetarget = Obj().transform;
        nav.thetarget2 = Obj(position: new Vector3(0, 0, -50)).transform;
        Engine.Frame();
        Near(new Vector3(0, 90, 0), level.transform.eulerAngles);
        // With the target 500 away drag is 1. Once the target is moved to 50 away, one frame
        // raises drag to 55.
        Assert.Equal(1, nav.rigidbody.drag);
        nav.target.position = new Vector3(0, 0, 50);
        Engine.Frame();
        Assert.Equal(55, nav.rigidbody.drag);
    }

    [Fact]
    public void J27_helis_fly_their_waypoints_once_each_turn_to_the_player_for_8_s_of_attack_smoke_at_two_hits_and_explode_past_five()
    {
        var heli = Trigger<heli1>(Vector3.zero, 4);
        // Fourteen waypoints. The first is moved to +x, so the heli's yaw reads 80–90 after 2 s.
        heli.waypoint = Enumerable.Range(0, 14).Select(i => Obj(position: new Vector3(0, 0, 100 + i)).transform).ToArray();
        heli.waypoint[0].position = new Vector3(100, 0, 0);
        var smoke = Add<helismoke>(Script<AudioSource>().gameObject);
        var emitter = Add<ParticleEmitter>(smoke.gameObject);
        emitter.emit = false;
        heli.smoke = smoke;
        heli.xplo = Engine.Prefab(Obj(name: "hxplo"));
        Engine.Seconds(2);
        Assert.InRange(heli.transform.eulerAngles.y, 80, 90);
        var point = Body("waypoint", new Vector3(0, 900, 0), 2);
        // The same waypoint body is entered twice, 2 s apart, with its position reset in between.
        // currentWaypoint reaches only 1, so the repeat entry does not advance it again.
        Enter(point, heli);
        point.transform.position = new Vector3(0, 900, 0);
        Engine.Seconds(2);
        Enter(point, heli);
        Assert.Equal(1, heli.currentWaypoint);
        heli.Player = Obj(position: new Vector3(-100, 0, 0)).transform;
        // goattack turns the heli toward the Player at -x within 2 s. After 8 more seconds it
        // faces +z again.
        heli.goattack();
        Engine.Seconds(2);
        Near(new Vector3(-1, 0, 0), heli.transform.forward);
        Engine.Seconds(8);
        Near(Vector3.forward, heli.transform.forward);
        var missile = Missile();
        // Two hits turn smoke emission on within 0.3 s. Four more, six in all, destroy the heli
        // and leave an hxplo clone.
        Hit(missile, heli);
        Hit(missile, heli);
        Engine.Seconds(0.3f);
        Assert.True(emitter.emit);
        for (int i = 0; i < 4; i++) Hit(missile, heli);
        Assert.True(heli == null);
        Assert.NotNull(GameObject.Find("hxplo(Clone)"));
    }

    [Fact]
    public void J27_a_heli_is_hidden_and_unhittable_for_3_s_then_explodes_past_its_limit_and_respawns()
    {
        // A hit limit of 1 makes the second and third hits after reappearing enough to explode it.
        spmaster.helihitlimit = 1;
        var die = Trigger<helidie>(Vector3.zero, 4);
        var viz = Add<Renderer>(die.viz = Obj());
        die.root = die.transform;
        die.spawnerparent = Obj().transform;
        die.spawner = Obj(position: new Vector3(300, 0, 0)).transform;
        die.spawnanim = Add<helispawnanim>(Obj());
        Clips(die.spawnanim.gameObject, "helispawn");
        die.xplo = Engine.Prefab(Obj(name: "hxplo"));
        var missile = Missile();
        // The first hit hides the model and disables the collider for 3 s without counting, so
        // hits stays 0.
        Hit(missile, die);
        Assert.False(viz.enabled || die.collider.enabled);
        Assert.Equal(0, die.hits);
        Engine.Seconds(3);
        Assert.True(viz.enabled && die.collider.enabled);
        Hit(missile, die);
        Hit(missile, die);
        Assert.Equal(1, spmaster.enemykill);
        Assert.NotNull(GameObject.Find("hxplo(Clone)"));
        // 0.7 s after the explosion the heli is hidden, moved to the spawner at (300, 0, 0), and
        // the spawner parent's yaw reads 22.
        Engine.Seconds(0.7f);
        Assert.False(viz.enabled);
        Assert.Equal(new Vector3(300, 0, 0), die.transform.position);
        Assert.Equal(22, die.spawnerparent.eulerAngles.y, 2);
        Engine.Seconds(2.5f);
        // The spawn animation reaches scale 1 by 3.2 s, and the model is visible again 3 s later.
        Assert.Equal(Vector3.one, die.spawnanim.transform.localScale);
        Engine.Seconds(3);
        Assert.True(viz.enabled);
    }

    [Fact]
    public void J27_agents_chase_the_nearer_target_speed_up_and_spawn()
    {
        Obj("Player", new Vector3(100, 0, 0));
        // The enemyplane sits at (600, 0, -80), while the Player is at (100, 0, 0).
        var enemy = Obj("enemyplane", new Vector3(600, 0, -80));
        var heli = Add<navmeshheli>(Obj());
        Add<NavMeshAgent>(heli.gameObject).speed = 10;
        var tornado = Add<navmeshhelisp>(Obj());
        var agent = Add<NavMeshAgent>(tornado.gameObject);
        agent.speed = 10;
        // Level 3 is set before the twister exists, so it sees that level from its first update.
        spmaster.level = 3;
        var twister = Add<navtornado>(Obj());
        Add<NavMeshAgent>(twister.gameObject);
        var spawner = Add<spawnhelisp>(Obj(position: new Vector3(5, 6, 7)));
        spawner.heli = Engine.Prefab(Obj(name: "heli"));
        // Just over 5 s in, the spawner has placed a heli clone at its own position (5, 6, 7). The
        // tornado has covered about 50 on x, which is speed 10 × 5 s.
        Engine.Seconds(5.02f);
        Assert.Same(enemy, heli.target);
        Assert.Equal("Player", tornado.target.tag);
        Assert.Equal("Player", twister.target.tag);
        Assert.Equal(new Vector3(5, 6, 7), GameObject.Find("heli(Clone)").transform.position);
        Assert.InRange(tornado.transform.position.x, 49, 51);
        // After 60 s in all, the tornado agent's speed is 15.
        Engine.Seconds(55);
        Assert.Equal(15, agent.speed);
    }

    [Fact]
    public void J27_doors_open_on_a_missile_and_close_6_s_later_and_bots_shoot_on_a_cooldown()
    {
        var door = Trigger<doors>(Vector3.zero);
        var swing = Clips(door.parent = Obj(), "doors1", "doors2");
        door.p = Particles();
        var bot = Trigger<botshoot>(new Vector3(100, 0, 0));
        // A missile entering the door plays doors1, starts the particles and sets able. The
        // particles stop within 1 s.
        Enter(Missile(), door);
        Assert.True(swing.IsPlaying("doors1") && door.p.isPlaying && door.able);
        Engine.Seconds(1);
        Assert.False(door.p.isPlaying);
        // The Player entering the bot sets both onceonce and once.
        Enter(Body("Player", Vector3.zero), bot);
        Assert.True(bot.onceonce && bot.once);
        // By 6 s the doors play doors2 and able is cleared. At 5 s after the bot's trigger its
        // cooldown flag is still set, and by 10 s it is cleared.
        Engine.Seconds(5);
        Assert.True(swing.IsPlaying("doors2"));
        Assert.False(door.able);
        Assert.True(bot.onceonce);
        Engine.Seconds(5);
        Assert.False(bot.onceonce);
    }

    [Fact]
    public void J27_doors_speed_up_mines_spin_and_missiles_steer()
    {
        var speed = Add<doorspeed>(Obj());
        speed.animationname = "open";
        var clip = Clips(speed.gameObject, "open")["open"];
        speed.speedy = 1;
        speed.incr = 2;
        // Starting speed 1, increment 2, interval 1: just over one second later the open clip's
        // speed reads 2.
        speed.inter = 1;
        var mine = Add<rotomine>(Obj());
        mine.tt = 90;
        var steer = Add<arcticmissilesteer>(Obj());
        steer.target = Obj(position: new Vector3(-50, 0, 0)).transform;
        Engine.Seconds(1.02f);
        Assert.Equal(2, clip.speed);
        // A mine starting at tt 90 reads 92.8 degrees of local z roll after 1.02 s. A steer target
        // at -x gives the missile yaw 270.
        Assert.Equal(92.8f, mine.transform.localEulerAngles.z, 1);
        Assert.Equal(270, steer.transform.eulerAngles.y, 1);
    }

    [Fact]
    public void J25_the_bomber_turns_and_climbs_on_tagged_triggers_and_is_held_below_170()
    {
        var nav = Add<b52nav3>(Body("Untagged", new Vector3(0, 200, 0)));
        nav.rigidbody.isKinematic = false;
        Clips(nav.gameObject, "straight", "right");
        // Enters the right trigger and then the world trigger, moving each zone away after its
        // entry. The turn clip plays, goup and able are set, and the bomber is sinking.
        foreach (var tag in new[] { "right", "world" })
        {
            var zone = Body(tag, new Vector3(0, 900, 0), 4);
            zone.collider.isTrigger = true;
            Enter(zone, nav.collider);
            zone.transform.position = new Vector3(0, 900, 0);
        }
        Assert.True(nav.animation.IsPlaying("right"));
        Assert.True(nav.goup && nav.able);
        Assert.True(nav.rigidbody.velocity.y < 0);
        Engine.Seconds(1.1f);
        // After 1.1 s the pitch is 340–350, a nose-up angle in Unity's 0–360 form. By 4.1 s goup
        // and able are cleared again.
        Assert.InRange(nav.transform.eulerAngles.x, 340, 350);
        Engine.Seconds(3);
        Assert.False(nav.goup || nav.able);
    }

    [Fact]
    public void J24_thrown_ships_splash_on_the_water_once_every_2_s_after_their_first_second()
    {
        var ship = Trigger<piratesplradial>(Vector3.zero);
        var thrown = Trigger<octthrowsplradial>(new Vector3(100, 0, 0));
        ship.splashradial = thrown.splashradial = Engine.Prefab(Obj(name: "ring"));
        thrown.source = thrown.transform;
        var floor = Body("floor", Vector3.zero);
        // The thrown ship touches the floor at 0.5 s, before its first second, and that contact
        // must spawn no ring.
        Engine.Seconds(0.5f);
        Enter(floor, thrown);
        floor.transform.position = new Vector3(0, 900, 0);
        Engine.Seconds(1);
        Assert.Equal(0, Count("ring(Clone)"));
        // At 1.5 s both ships touch the floor, and each contact spawns one ring, two in all.
        Enter(floor, ship);
        Enter(floor, thrown);
        floor.transform.position = new Vector3(0, 900, 0);
        Engine.Seconds(0.5f);
        Assert.Equal(2, Count("ring(Clone)"));
    }
}
