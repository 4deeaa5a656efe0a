/*
 * Checks the visual helper scripts through Engine: texture scrolling, water, spinning and clip
 * speeds, timed removal, and following. Each test builds its scripts on plain objects and runs
 * frames or seconds. It then compares offsets, angles, speeds and positions with their per-second
 * rates, or checks with == null that objects are gone.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : GameTest
{
    /// <summary>
    /// Reads the material of the component's renderer; every texture check below goes through it.
    /// </summary>
    static Material Look(Component c) => c.renderer.material;

    [Fact]
    public void J28_textures_scroll_at_their_rates()
    {
        var arc = Script<arctex>();
        var bump = Script<offset2text>();
        var scroll = Script<scrolltexture>();
        var left = Script<scrolltexture01>();
        var up = Script<scrolltexture02>();
        var tornado = Script<tornadotex>();
        Clips(tornado.gameObject, "tornado");
        tornado.transform.eulerAngles = new Vector3(0, 45, 0);
        var prop = Script<propoffset>();
        // After about a second each offset matches its per-second rate. arctex moves 2 (main down,
        // bump right), offset2text moves −0.006 and 0.02, and the three scrolltexture scripts move
        // 0.5 in their directions.
        Engine.Seconds(1.02f);
        Near(new Vector2(0, -2), Look(arc).mainTextureOffset);
        Near(new Vector2(2, 0), Look(arc).GetTextureOffset("_BumpMap"));
        Near(new Vector2(0, -0.006f), Look(bump).mainTextureOffset, 1e-4f);
        Near(new Vector2(0.02f, 0), Look(bump).GetTextureOffset("_BumpMap"), 1e-4f);
        Near(new Vector2(0, -0.5f), Look(scroll).mainTextureOffset);
        Near(new Vector2(0.5f, 0), Look(scroll).GetTextureOffset("_BumpMap"));
        Near(new Vector2(-0.5f, 0), Look(left).mainTextureOffset);
        Near(new Vector2(0, 0.5f), Look(up).mainTextureOffset);
        // tornadotex also sets its clip to speed 0.4 and turns the object from yaw 45 to 0.
        Near(new Vector2(3.5f, 0), Look(tornado).mainTextureOffset);
        Assert.Equal(0.4f, tornado.animation["tornado"].speed);
        Assert.Equal(0, tornado.transform.eulerAngles.y, 3);
        // propoffset's x offset is still 0 after the first second and reads 0.5 after 0.1 s more.
        Assert.Equal(0, Look(prop).mainTextureOffset.x);
        Engine.Seconds(0.1f);
        Assert.Equal(0.5f, Look(prop).mainTextureOffset.x);
    }

    [Fact]
    public void J28_water_waves_and_alpha_follow_time_and_a_key_changes_the_water()
    {
        var moving = Script<WaterMovement>();
        var simple = Script<WaterSimple>();
        var shared = simple.renderer.sharedMaterial = new Material();
        // After a second, WaveSpeed (5, 10) gives _WaveOffset (0.0025, 0.005), both scaled by
        // 0.0005. m03, the x translation of _WaveMatrix, holds the same 0.0025.
        shared.SetVector("WaveSpeed", new Vector4(5, 10, 0, 0));
        var change = Add<ChangeWater>(Obj());
        change.waters = new[] { Obj(), Obj(), Obj() };
        Engine.Seconds(1.02f);
        Assert.Equal(0.105f, Look(moving).mainTextureOffset.x, 4);
        Assert.Equal(0.5f, Look(moving).color.a);
        Assert.Equal(3, Look(moving).mainTextureScale.x);
        Assert.Equal(0.0025f, shared.GetVector("_WaveOffset").x, 5);
        Assert.Equal(0.005f, shared.GetVector("_WaveOffset").y, 5);
        Assert.Equal(0.0025f, shared.GetMatrix("_WaveMatrix").m03, 5);
        // One key press leaves only the second of ChangeWater's three waters active.
        Input.anyKeyDown = true;
        Engine.Frame();
        Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(change.waters, w => w.activeInHierarchy));
    }

    [Fact]
    public void J28_rings_and_tornados_spin_and_clip_speeds_are_set()
    {
        var ring = Add<RingRotate>(Obj());
        var tornado = Add<tornadoroto>(Obj());
        var speed = Script<animationspeed>();
        speed.animationname = "spin";
        speed.speedy = 2;
        var time = Script<timeanim>();
        time.anim = "clip";
        time.speedy = 3;
        var rock = Script<searock1>();
        rock.speedy1 = 0.5f;
        var paths = Script<b52pathspeed>();
        paths.speedy1 = 1;
        paths.speedy2 = 2;
        paths.speedy3 = 3;
        // The clips are added after the fields are set but before any frame runs.
        Clips(speed.gameObject, "spin");
        Clips(time.gameObject, "clip");
        Clips(rock.gameObject, "searock1");
        Clips(paths.gameObject, "path1", "path2", "path3");
        // In one second RingRotate turns 5 degrees about z and tornadoroto 160 about y. Each clip
        // speed comes from its script's field, and b52pathspeed's speedy3 goes to path3.
        Engine.Seconds(1);
        Assert.Equal(5, ring.transform.eulerAngles.z, 2);
        Assert.Equal(160, tornado.transform.eulerAngles.y, 2);
        Assert.Equal(2, speed.animation["spin"].speed);
        Assert.Equal(3, time.animation["clip"].speed);
        Assert.Equal(0.5f, rock.animation["searock1"].speed);
        Assert.Equal(3, paths.animation["path3"].speed);
    }

    [Fact]
    public void J28_timed_objects_remove_themselves()
    {
        var timed = Add<destrotimed>(Obj());
        timed.t = 2;
        var trail = Add<deadsmoketrail>(Obj());
        var smoke = Add<ParticleEmitter>(trail.gameObject);
        var turret = Add<turretexplosion>(Obj());
        MainCamera(new Vector3(0, 0, -10));
        var heli = Script<heliexplo>();
        var frames = Add<Renderer>(heli.te = Obj());
        // The heliexplo frames renderer starts off and is on after 0.3 s, with its y offset
        // between 0.7 and 0.92. One frame plus 2.02 s in, both destrotimed and heliexplo are gone.
        Engine.Frame();
        Assert.False(frames.enabled);
        Engine.Seconds(0.3f);
        Assert.True(frames.enabled);
        Assert.InRange(Look(frames).mainTextureOffset.y, 0.7f, 0.92f);
        Engine.Seconds(1.72f);
        Assert.True(timed == null && heli == null);
        // Counting on from that point: the turretexplosion is gone by 8 s while the smoke still
        // emits, emission is off by 13 s, and the trail is gone by 23 s.
        Engine.Seconds(8);
        Assert.True(turret == null);
        Assert.True(smoke.emit);
        Engine.Seconds(5);
        Assert.False(smoke.emit);
        Engine.Seconds(10);
        Assert.True(trail == null);
    }

    [Fact]
    public void J28_followers_track_their_targets()
    {
        var target = Obj(position: new Vector3(1, 2, 3)).transform;
        var flat = Add<followobject>(Obj(position: new Vector3(0, 9, 0)));
        var exact = Add<followobjec2t>(Obj());
        var late = Add<ocfollowobject>(Obj());
        var head = Add<octhdfollow>(Obj());
        var ship = Add<airship2>(Obj());
        var lerp = Add<jlerp>(Obj());
        // All six share one target. jlerp has not moved after the first frame, although the target
        // sits at (1, 2, 3).
        flat.target = exact.target = late.target = head.target = ship.pos = lerp.go = target;
        ship.targety = Obj(position: new Vector3(100, 5, 6)).transform;
        Engine.Frame();
        Assert.Equal(Vector3.zero, lerp.transform.position);
        target.position = new Vector3(4, 5, 6);
        Engine.Seconds(1);
        // followobject keeps its own y of 9 and takes the target's x and z; the other five reach
        // the target exactly within a second.
        Assert.Equal(new Vector3(4, 9, 6), flat.transform.position);
        foreach (var c in new Component[] { exact, late, head, ship, lerp }) Assert.Equal(target.position, c.transform.position);
        // From (4, 5, 6), targety at (100, 5, 6) lies straight along +x, so the airship's yaw is
        // near 90.
        Assert.InRange(ship.transform.eulerAngles.y, 89, 91);
    }
}
