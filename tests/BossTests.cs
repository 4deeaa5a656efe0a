/*
 * Checks the boss scripts through Engine: trolls, cyclops, octopus, robot and their hit parts.
 * Each boss is built from plain objects that carry the clips, prefabs and particles its fields
 * expect, then driven by missile and Player bodies entered into triggers and by frame or second
 * counts. Results are read from spmaster's counters such as bosshits and bosskills, from which
 * clip plays, and from whether objects were destroyed. Destruction is tested with == null, so the
 * type's own equality decides and not the reference the test still holds. Missile, Hit, Part and
 * Ending are internal, so other test classes in the assembly can use them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests : GameTest
{
    /// <summary>
    /// Parks the missile at y 900, far above the triggers the tests place at y 0, so it touches
    /// nothing until a test enters it into one.
    /// </summary>
    internal static GameObject Missile() => Body("missile", new Vector3(0, 900, 0));

    /// <summary>The missile flies into the trigger and out again.</summary>
    internal static void Hit(GameObject missile, Component target)
    {
        Enter(missile, target);
        // Putting the missile back at y 900 and running a frame takes it out of the trigger, so a
        // following Hit can enter the same trigger again.
        missile.transform.position = new Vector3(0, 900, 0);
        Engine.Frame();
    }

    /// <summary>
    /// Builds a trollkill trigger at the given place with each object its fields need; win and
    /// message2 are the clips the J22 kill test checks.
    /// </summary>
    static trollkill Troll(Vector3 at, float limit)
    {
        var kill = Trigger<trollkill>(at);
        kill.robohitlimit = limit;
        kill.lt = Add<Light>(Obj()).gameObject;
        kill.troll = Obj();
        Clips(kill.troll, "roboidle");
        kill.death = Engine.Prefab(Obj());
        kill.otherscript = Add<sptroll>(Obj());
        Clips(kill.otherscript.gameObject, "win");
        kill.message = Obj();
        Clips(kill.message, "message2");
        return kill;
    }

    [Fact]
    public void J22_missiles_past_the_limit_kill_the_troll_once_and_the_second_kill_shows_the_message()
    {
        // The two trolls stand 100 apart so their triggers don't overlap. The first has limit 1
        // and needs more than one hit; the second has limit 0 and dies at its first hit.
        var first = Troll(new Vector3(0, 0, 0), 1);
        var second = Troll(new Vector3(100, 0, 0), 0);
        var missile = Missile();
        Engine.Frame();

        // A plain entry does not yet kill the first troll: once stays false.
        Enter(missile, first);
        Assert.True(first.lt.light.enabled);
        Engine.Frames(2);
        Assert.False(first.lt.light.enabled);
        Assert.False(first.once);

        // Two more hits leave bosskills at 1, so this kill is counted once; half a second later
        // win plays and the troll is gone, but message2 does not play yet.
        Hit(missile, first);
        Hit(missile, first);
        Assert.Equal(1, spmaster.bosskills);
        Engine.Seconds(0.5f);
        Assert.True(first.otherscript.animation.IsPlaying("win"));
        Assert.True(spmaster.robotdie);
        Assert.True(first.troll == null);
        Assert.False(first.message.animation.isPlaying);

        // This second kill brings bosskills to 2 and is the one that shows message2.
        Hit(missile, second);
        Engine.Seconds(0.5f);
        Assert.Equal(2, spmaster.bosskills);
        Assert.True(second.message.animation.IsPlaying("message2"));
    }

    /// <summary>
    /// Builds a cyclopsnav2 with each clip it plays. bosshitlimit defaults to 9, and only the J18
    /// kill test lowers it, to 2.
    /// </summary>
    static cyclopsnav2 Cyclops(int bosshitlimit = 9)
    {
        var nav = Script<cyclopsnav2>();
        nav.bosshitlimit = bosshitlimit;
        nav.cyc = Obj();
        Clips(nav.cyc, "cycidle", "cycattackleft", "cycattackright", "cycattackfront", "turnright", "turnleft", "cycjump001", "cycdie");
        // cycjump1 to cycjump8 go on the cyclops root; the idle, attack, turn, jump and death
        // clips go on cyc.
        Clips(nav.gameObject, "cycjump1", "cycjump2", "cycjump3", "cycjump4", "cycjump5", "cycjump6", "cycjump7", "cycjump8");
        nav.aaleap = Script<AudioSource>().gameObject;
        nav.zones = Obj().transform;
        nav.debris = Obj().transform;
        nav.debrispart = Particles();
        nav.death = Obj();
        Clips(nav.death, "cycdeathoff");
        return nav;
    }

    /// <summary>
    /// Builds a hit part of type T, which is hitcyclops or hitoct here. The two share these field
    /// names but have no shown common type, so the fields are set through dynamic and bound by name
    /// at run time; a T without one of them would throw here. parenty is the boss object the tests
    /// expect destroyed at the kill.
    /// </summary>
    internal static T Part<T>(Vector3 at, GameObject boss) where T : Component
    {
        var part = Trigger<T>(at);
        dynamic d = part;
        d.hitlimit = 2;
        d.part = Particles();
        d.xplo = Engine.Prefab(Obj());
        d.explo = Engine.Prefab(Obj());
        d.message = Obj();
        Clips(d.message, "message2");
        d.parenty = boss;
        return part;
    }

    /// <summary>
    /// Builds the level end: a Player body at y -900 with gems, whose fade object has a Renderer
    /// and the fade clip. J18 hands it to each hitcyclops as other and then waits for the score
    /// scene.
    /// </summary>
    internal static gems Ending()
    {
        var player = Body("Player", new Vector3(0, -900, 0));
        var g = Add<gems>(player);
        g.fade = Obj();
        Add<Renderer>(g.fade);
        Clips(g.fade, "fade");
        return g;
    }

    [Fact]
    public void J18_hits_move_the_hud_count_boss_hits_and_at_the_limit_the_cyclops_dies_its_parts_fall_and_the_level_ends()
    {
        var nav = Cyclops(2);
        // The cyclopsparts piece and the cycexplosion both hang under death, so the test can see
        // what death's children do at the kill: the piece stops being kinematic and the blast's
        // particles start.
        var piece = Add<cyclopsparts>(Obj());
        piece.transform.parent = nav.death.transform;
        Add<Rigidbody>(piece.gameObject).isKinematic = true;
        var blast = Add<cycexplosion>(Obj());
        blast.transform.parent = nav.death.transform;
        blast.xplo = Particles();
        blast.fire = Particles();
        blast.xplo2 = Engine.Prefab(Obj(name: "blast"));
        var boss = Obj();
        var ending = Ending();
        spmaster.gemcount = 1;
        var parts = new[] { new Vector3(0, 0, 0), new Vector3(100, 0, 0) }.Select(at =>
        {
            var p = Part<hitcyclops>(at, boss);
            p.bosshitlimit = 2;
            p.gemlimit = 1;
            p.glo = Particles();
            p.other = ending;
            p.hud = Add<Renderer>(Obj()).gameObject;
            return p;
        }).ToArray();
        var hud = parts[0].hud.renderer.material;
        var missile = Missile();

        // Each entry on part 0 moves its hud's main texture offset by 0.33: 0.33 after the first
        // entry, 0.66 after the second.
        Enter(missile, parts[0]);
        Assert.Equal(0.33f, hud.GetTextureOffset("_MainTex").x);
        Assert.True(parts[0].glo.isPlaying);
        Hit(missile, parts[0]);
        Engine.Frames(3);
        Assert.Equal(0.66f, hud.GetTextureOffset("_MainTex").x);
        Assert.Equal(1, spmaster.bosshits);
        // Part 1's hit brings bosshits to 2, the limit: the kill shows in bosskills and enemykill,
        // and the boss object is destroyed.
        Hit(missile, parts[1]);
        Engine.Frames(3);
        Assert.Equal(2, spmaster.bosshits);
        Assert.Equal(1, spmaster.bosskills);
        Assert.Equal(1, spmaster.enemykill);
        Assert.True(boss == null);

        // The death sequence is read in two half-second steps, then the test waits up to 200
        // frames for the score scene.
        Engine.Seconds(0.5f);
        Assert.True(nav.cyc.animation.IsPlaying("cycdie"));
        Assert.False(piece.rigidbody.isKinematic);
        Assert.True(blast.xplo.isPlaying && blast.fire.isPlaying);
        Engine.Seconds(0.5f);
        Assert.NotNull(GameObject.Find("blast(Clone)"));
        Assert.True(nav.cyc == null);
        Assert.Null(nav.death.transform.parent);
        Assert.True(Engine.RunUntil(() => Engine.Loads.Count > 0, 200));
        Assert.Equal(new[] { "score" }, Engine.Loads);
        Assert.False(blast.xplo.isPlaying);
    }

    [Theory]
    [InlineData(1, 1, 0f)]
    [InlineData(2, 2, 90f)]
    [InlineData(4, 4, 270f)]
    public void J18_after_a_leap_the_cyclops_turns_toward_the_players_zone_and_not_from_the_zone_it_faces(int zone, int facing, float yaw)
    {
        var nav = Cyclops();
        nav.jumped = true;
        nav.jumpers = "cycjump1";
        var area = Trigger<zone>(new Vector3(500, 0, 0));
        area.adh = zone;
        Enter(Body("Player", Vector3.zero), area);
        Assert.Equal(zone, spmaster.zone);
        Engine.Seconds(4);
        Assert.Equal(facing, nav.dir);
        Assert.Equal(yaw, nav.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void J18_the_older_cyclops_turns_left_toward_zone_4()
    {
        // turnleft is the only turn clip on the older cyclopsnav; with spmaster.zone at 4 it
        // reaches dir 4 and idles within 4.02 s.
        var nav = Script<cyclopsnav>();
        nav.cyc = Obj();
        Clips(nav.cyc, "cycidle", "cycattackleft", "cycattackright", "cycattackfront", "turnleft");
        nav.jumped = true;
        spmaster.zone = 4;
        Engine.Seconds(4.02f);
        Assert.Equal(4, nav.dir);
        Assert.True(nav.isidle);
    }

    [Fact]
    public void J18_the_cyclops_leaps_out_to_a_zone_and_back_to_the_centre()
    {
        var nav = Cyclops();
        // After 3.3 s it has leapt and land equals dir. The jump clip follows the table dir 1 →
        // cycjump1, 2 → cycjump5, 3 → cycjump3, 4 → cycjump7, and while out debris sits 100 below
        // its 110.
        Engine.Seconds(3.3f);
        Assert.True(nav.jumped);
        Assert.Equal(nav.dir, nav.land);
        Assert.Equal(new[] { "cycjump1", "cycjump5", "cycjump3", "cycjump7" }[nav.dir - 1], nav.jumpers);
        Assert.True(nav.animation.IsPlaying(nav.jumpers));
        Assert.Equal(110 - 100, nav.debris.position.y);
        Engine.Seconds(2);
        Assert.True(nav.roto && nav.isidle);
        // (land + 1) % 4 + 1 maps 1 → 3, 2 → 4, 3 → 1, 4 → 2, so dir never equals land. 3 s later
        // the cyclops is back at the centre, with zones at z 0 and debris at 110.
        nav.dir = (nav.land + 1) % 4 + 1;
        Engine.Seconds(3);
        Assert.False(nav.jumped);
        Assert.Equal(0, nav.zones.position.z);
        Assert.Equal(110, nav.debris.position.y);
    }

    [Fact]
    public void J18_both_cyclops_leap_to_a_side_zone_and_back_to_the_centre()
    {
        var nav = Cyclops();
        var older = Script<cyclopsnav>();
        older.cyc = nav.cyc;
        older.aaleap = nav.aaleap;
        older.zones = Obj().transform;
        Clips(older.gameObject, "cycjump5", "cycjump6");
        // Both face zone 2, and the jump coroutines are started directly on each script. After 0.3
        // s their zones sit on opposite sides in x; after jumpback both are at the origin.
        nav.dir = older.dir = 2;
        nav.StartCoroutine(nav.jump());
        older.StartCoroutine(older.jump());
        Engine.Seconds(0.3f);
        Assert.Equal(395.48f, nav.zones.position.x, 2);
        Assert.Equal(-364.67f, older.zones.position.x, 2);
        nav.StartCoroutine(nav.jumpback());
        older.StartCoroutine(older.jumpback());
        Engine.Seconds(0.3f);
        Assert.Equal(Vector3.zero, nav.zones.position);
        Assert.Equal(Vector3.zero, older.zones.position);
    }

    [Fact]
    public void J18_the_player_at_its_side_sets_off_an_attack_for_3_s()
    {
        var nav = Cyclops();
        nav.isidle = true;
        var left = Trigger<attackleft>(new Vector3(100, 0, 0));
        left.otherscript = nav;
        var player = Body("Player", Vector3.zero);
        Engine.Frame();
        // The player entering attackleft at x 100 sets attacking on the idle cyclops and plays
        // cycattackleft.
        Enter(player, left);
        Engine.Frame();
        Assert.True(nav.attacking);
        Assert.True(nav.cyc.animation.IsPlaying("cycattackleft"));
        // Moving the player back to the origin takes it out of that trigger, and attacking clears
        // within 3 s.
        player.transform.position = Vector3.zero;
        Engine.Seconds(3);
        Assert.False(nav.attacking);
    }

    [Fact]
    public void J18_mines_drop_in_threes_and_the_laser_sweeps_and_toggles()
    {
        var mines = Trigger<cycplanemine>(new Vector3(100, 0, 0));
        mines.plane = Script<Renderer>().gameObject;
        mines.themine = Engine.Prefab(Obj(name: "mine"));
        var laser = Script<cyclaserline2>();
        laser.offset = 1;
        Body("world", new Vector3(0, 0, 100), 100);
        // One player entry sets mines.once; a frame later the laser's z scale is between 43 and
        // 43.5.
        Enter(Body("Player", Vector3.zero), mines);
        Assert.True(mines.once);
        Engine.Frame();
        Assert.InRange(laser.transform.localScale.z, 43, 43.5f);
        float low = 90, high = -90;
        for (int i = 0; i < 200; i++)
        {
            Engine.Frame();
            float pitch = laser.transform.localEulerAngles.x;
            // Euler angles come back in 0 to 360, so 350 becomes −10 and pitches compare across
            // zero.
            pitch = pitch > 180 ? pitch - 360 : pitch;
            // Clamp(pitch, -90, low) returns low when pitch is above it, so low is a running
            // minimum floored at −90; the next line keeps high as a running maximum capped at 90.
            low = Mathf.Clamp(pitch, -90, low);
            high = Mathf.Clamp(pitch, high, 90);
        }
        // Over 200 frames exactly three mines drop and once resets. The sweep spans about −10 to
        // 40 degrees; the laser then stays off with zero scale, and it comes back with its sound
        // after 3 s.
        Assert.Equal(3, Count("mine(Clone)"));
        Assert.False(mines.once);
        Assert.InRange(low, -10.1f, -9);
        Assert.InRange(high, 39, 40.1f);
        Assert.False(laser.able);
        Assert.Equal(Vector3.zero, laser.transform.localScale);
        Engine.Seconds(3);
        Assert.True(laser.able);
        Assert.True(laser.audio.isPlaying);
    }

    [Fact]
    public void J18_the_top_follows_50_below_its_target_and_goes_with_it()
    {
        var target = Obj(position: new Vector3(1, 100, 3));
        var top = Add<cyctop>(Obj());
        top.target = target.transform;
        Engine.Frame();
        // A target at (1, 100, 3) puts the top at (1, 50, 3): same x and z, 50 lower.
        Assert.Equal(new Vector3(1, 50, 3), top.transform.position);
        // Only UnityEngine is imported, so Object is UnityEngine.Object; two frames after the
        // target goes, the top is gone too.
        Object.Destroy(target);
        Engine.Frames(2);
        Assert.True(top == null);
    }

    [Fact]
    public void J20_hits_count_once_per_part_and_the_octopus_dies_once_with_the_message()
    {
        var boss = Obj();
        var parts = Enumerable.Range(0, 3).Select(i =>
        {
            var p = Part<hitoct>(new Vector3(100 * i, 0, 0), boss);
            p.bosshitlimit = 2;
            p.gemlimit = 1;
            p.glo = Particles();
            p.hud = Add<Renderer>(Obj()).gameObject;
            return p;
        }).ToArray();
        var missile = Missile();
        // The hits land on parts 0, 0, 1 and 2. Part 0's second hit adds nothing, so bosshits ends
        // at 3. Part 1's hit reaches the limit of 2 and is the kill, so part 1 shows message2 and
        // part 2 does not.
        foreach (var p in new[] { parts[0], parts[0], parts[1], parts[2] })
        {
            Hit(missile, p);
            Engine.Frames(3);
        }
        Assert.Equal(3, spmaster.bosshits);
        Assert.Equal(1, spmaster.bosskills);
        Assert.Equal(1, spmaster.enemykill);
        Assert.True(boss == null);
        Assert.True(parts[1].message.animation.IsPlaying("message2"));
        Assert.False(parts[2].message.animation.isPlaying);
    }

    [Fact]
    public void J20_the_octopus_attacks_throws_the_ships_which_aim_and_come_back_and_goes_after_a_boss_kill()
    {
        var oct = Script<octmaster>();
        Clips(oct.gameObject, "oc1", "oc2", "oc3", "oc4", "oc5");
        // Index 0 of anims is empty, so oc1 to oc5 sit at 1 to 5; randy 6 has no clip and is
        // checked through isthrow instead.
        oct.anims = new[] { "", "oc1", "oc2", "oc3", "oc4", "oc5" };
        oct.arm = Obj(position: new Vector3(0, 50, 0)).transform;
        oct.parent = Obj().transform;
        oct.thetarget = Obj().transform;
        oct.target = Obj(position: new Vector3(0, 0, 500)).transform;
        oct.throwzone = Enumerable.Range(0, 5).Select(i => Obj(position: new Vector3(i * 10, 0, 0)).transform).ToArray();
        oct.octhrow = Script<AudioSource>().gameObject;
        oct.bosstarget = Script<Renderer>().gameObject;
        oct.bosstarget2 = Script<Renderer>().gameObject;
        // Each ship is a body whose towards aims at target, so the test can see both the thrown
        // ship's release and the other ship's aim.
        var ships = new[] { "a", "b" }.Select(n =>
        {
            var ship = Body("Untagged", Vector3.zero);
            Add<towards>(ship).target = oct.target;
            return ship;
        }).ToArray();
        oct.shipa = ships[0];
        oct.shipb = ships[1];
        Engine.Seconds(10.02f);
        Assert.True(oct.randy == 6 ? oct.isthrow : oct.animation.IsPlaying(oct.anims[oct.randy]));

        // Waits up to 50 × 15 × 20 = 15000 frames for a throw to come up.
        Assert.True(Engine.RunUntil(() => oct.isthrow, 50 * 15 * 20));
        // While held, the ship hangs from arm at pitch 15. 4.6 s later it is free with gravity and
        // the other ship aims; within 10 s more the throw is over and the ship is kinematic again.
        Assert.Same(oct.arm, oct.shipa.transform.parent);
        Assert.Equal(15, oct.shipa.transform.localEulerAngles.x, 1);
        Engine.Seconds(4.6f);
        Assert.Null(oct.shipa.transform.parent);
        Assert.False(oct.shipa.rigidbody.isKinematic);
        Assert.True(oct.shipa.rigidbody.useGravity);
        Assert.True(oct.shipb.GetComponent<towards>().aim);
        Engine.Seconds(10);
        Assert.False(oct.isthrow);
        Assert.True(oct.shipa.rigidbody.isKinematic);

        // One boss kill is enough for the octopus object to go within 15 s.
        spmaster.bosskills = 1;
        Engine.Seconds(15);
        Assert.True(oct == null);
    }

    [Fact]
    public void J20_the_player_near_the_octopus_gets_volleys_of_four_missiles_3_s_apart()
    {
        // All four missile points share one transform. The player standing in the trigger gets
        // four clones by 1.6 s, and 3 s later one clone is counted.
        var shooter = Trigger<octshoot>(Vector3.zero);
        shooter.octmissile = Engine.Prefab(Obj(name: "octmissile"));
        shooter.miss1 = shooter.miss2 = shooter.miss3 = shooter.miss4 = Obj().transform;
        Body("Player", Vector3.zero);
        Engine.Seconds(1.6f);
        Assert.Equal(4, Count("octmissile(Clone)"));
        Engine.Seconds(3);
        Assert.Equal(1, Count("octmissile(Clone)"));
    }

    [Theory]
    [InlineData(typeof(oclook))]
    [InlineData(typeof(airshipnavigator2))]
    public void J20_J26_heads_and_airships_turn_level_toward_their_target_and_slow_once_the_plane_is_destroyed(System.Type type)
    {
        // Add takes the type from the row, and dynamic lets either script be given the same fields
        // by name.
        dynamic look = Add(Obj(), type);
        look.target = Obj(position: new Vector3(100, 50, 0)).transform;
        look.thetarget = Obj().transform;
        look.speed = 50;
        look.rotSpeed = 0.5f;
        Engine.Frames(100);
        // A Transform local gives the angle asserts a static type instead of binding them on the
        // dynamic value at run time.
        Transform turned = look.transform;
        // From the origin, a target at (100, 50, 0) lies along +x, so yaw is 90; pitch 0 despite
        // the height of 50 shows the turn stays level.
        Assert.Equal(90, turned.eulerAngles.y, 1);
        Assert.Equal(0, turned.eulerAngles.x, 1);
        spmaster.planeisdestroyed = true;
        Engine.Frame();
        // The float cast lets Assert.Equal's overload be chosen at compile time, not bound on the
        // dynamic value.
        Assert.Equal(0.01f, (float)look.rotSpeed);
    }

    [Fact]
    public void J21_missiles_past_the_limit_kill_the_robot_once()
    {
        var kill = Trigger<robokill>(Vector3.zero);
        kill.robohitlimit = 1;
        var light = Add<Light>(kill.lt = Obj());
        kill.robotop = Obj();
        Clips(kill.robotop, "roboidle");
        kill.fire = Engine.Prefab(Obj(name: "fire"));
        kill.death = Engine.Prefab(Obj(name: "robodeath"));
        Add<robodeathstart>(kill.death);
        var message = Clips(kill.message = Obj(), "message2");
        var walk = Clips(kill.robobottom = Obj(), "walk");
        walk.Play();
        // bosskills is preset to 3; it reads 0 after the first hit's frame and 1 after the kill.
        spmaster.bosskills = 3;
        var missile = Missile();
        Hit(missile, kill);
        Assert.True(light.enabled);
        Engine.Frame();
        Assert.False(light.enabled);
        Assert.Equal(0, spmaster.bosskills);

        // Two more hits pass robohitlimit 1. message2 plays by 0.75 s; by 1.05 s the top is gone,
        // robotdie is set, fire and robodeath clones exist and the bottom's walk has stopped.
        Hit(missile, kill);
        Hit(missile, kill);
        Assert.Equal(1, spmaster.bosskills);
        Assert.True(kill.robotop.animation.IsPlaying("roboidle"));
        Engine.Seconds(0.75f);
        Assert.True(message.IsPlaying("message2"));
        Engine.Seconds(0.3f);
        Assert.True(kill.robotop == null);
        Assert.True(spmaster.robotdie);
        Assert.NotNull(GameObject.Find("fire(Clone)"));
        Assert.Equal(new Vector3(-69.69f, -163.52f, -65.39f), GameObject.Find("robodeath(Clone)").transform.position);
        Assert.False(walk.isPlaying);
    }

    [Fact]
    public void J21_the_turret_turns_to_the_facing_it_is_told()
    {
        var look = Script<robolook>();
        // Starting from idle1, south() plays turn1 after about 3 s and ends in idle3 3 s later.
        foreach (var n in new[] { "idle1", "idle2", "idle3", "idle4" }) look.animation.AddClip(n, 1, true);
        Clips(look.gameObject, "turn1", "turn2", "turn3", "turn4", "turn8", "turn9", "turn10", "turn11");
        look.animation.Play("idle1");
        look.south();
        Engine.Seconds(3.02f);
        Assert.True(look.animation.IsPlaying("turn1"));
        Engine.Seconds(3);
        Assert.True(look.animation.IsPlaying("idle3"));
    }

    [Fact]
    public void J21_the_player_at_the_robot_plays_its_hit_and_it_goes_back_to_idle_after_4_s()
    {
        var hit = Trigger<robohit>(Vector3.zero);
        hit.anim = "robohit";
        // robotop carries an AudioSource, which the entry must start along with robohit; 4 s later
        // theanim is roboidle again.
        hit.robotop = Script<AudioSource>().gameObject;
        Clips(hit.robotop, "roboidle", "robohit");
        Enter(Body("Player", Vector3.zero), hit);
        Assert.True(hit.robotop.animation.IsPlaying("robohit"));
        Assert.True(hit.robotop.audio.isPlaying);
        Engine.Seconds(4);
        Assert.Equal("roboidle", hit.theanim);
    }

    [Fact]
    public void J21_the_beam_follows_and_fires_in_range_and_stops_out_of_it()
    {
        // With limits 50 and −50 and speed 5, the target at (20, 0, 300) counts as in range.
        // Within 1.02 s beam, stream and particles are on; 2 s later the beam is at y 100 and
        // between 250 and 300 in z, with sound.
        var beam = Script<beamtarget>();
        beam.limit1 = 50;
        beam.limit2 = -50;
        beam.speed = 5;
        beam.parent = Obj().transform;
        beam.target = Obj(position: new Vector3(20, 0, 300)).transform;
        var stream = Add<Renderer>(beam.stream = Obj());
        beam.part = Particles();
        Engine.Seconds(1.02f);
        Assert.True(beam.able && stream.enabled && beam.part.isPlaying);
        Engine.Seconds(2);
        Assert.Equal(100, beam.transform.position.y);
        Assert.InRange(beam.transform.position.z, 250, 300);
        Assert.True(beam.audio.isPlaying);
        // A target at (200, 0, 400) is out of range: within 1 s beam, stream, particles and sound
        // are all off.
        beam.target.position = new Vector3(200, 0, 400);
        Engine.Seconds(1);
        Assert.False(beam.able || stream.enabled || beam.part.isPlaying || beam.audio.isPlaying);
    }

    [Fact]
    public void J21_the_beam_scales_down_in_the_world_and_back_up_when_it_leaves()
    {
        var beam = Trigger<scalebeam>(Vector3.zero);
        beam.p = Obj().transform;
        beam.p.localScale = Vector3.one * 5;
        // While the world body is inside the scalebeam trigger, 4 frames take the y scale that was
        // set to 5 down to 4. One frame after the world is moved back to y 900, it is 5 again.
        var world = Body("world", new Vector3(0, 900, 0), 2);
        Enter(world, beam);
        Engine.Frames(4);
        Assert.Equal(4, beam.p.localScale.y, 3);
        world.transform.position = new Vector3(0, 900, 0);
        Engine.Frame();
        Assert.Equal(5, beam.p.localScale.y, 3);
    }

    [Fact]
    public void J22_trolls_wait_walk_roar_once_and_slow_when_hit_once_seen()
    {
        var walker = Trigger<gotroll>(Vector3.zero);
        var legs = Clips(walker.troll = Obj(), "idle", "step");
        legs.AddClip("leftright", 1, true);
        var hit = Trigger<trollhit>(new Vector3(100, 0, 0));
        hit.troll = walker.troll;
        // The player starts inside the gotroll trigger, leaves to y 500 and enters again; after
        // all that the roar has played once, at a pitch between 0.8 and 1.
        var player = Body("Player", Vector3.zero);
        Engine.Frames(2);
        player.transform.position = new Vector3(0, 500, 0);
        Engine.Frame();
        Enter(player, walker);
        Assert.Equal(1, walker.audio.timesPlayed);
        Assert.InRange(walker.audio.pitch, 0.8f, 1f);
        // By 4.3 s the troll walks with leftright, and step runs at 0.8.
        Engine.Seconds(4.3f);
        Assert.True(legs.IsPlaying("leftright"));
        Assert.Equal(0.8f, legs["step"].speed);

        // A fresh missile on trollhit drops leftright's speed to 0.02; within 0.2 s it is 1.5.
        Hit(Missile(), hit);
        Assert.Equal(0.02f, legs["leftright"].speed);
        Engine.Seconds(0.2f);
        Assert.Equal(1.5f, legs["leftright"].speed);
    }
}
