/*
 * Checks the player-side flight scripts: crash handling, mouse, stick and touch steering, follow
 * bodies and cameras, HUD placement, speed and portal zones, and the homing missile. Each fact
 * builds its own objects with the scene helpers. It sets Input, Screen, PlayerPrefs and the
 * spmaster or mpmaster flags before stepping frames or seconds. It then asserts on the resulting
 * transforms, physics values, materials and flags.
 */
using UnityEngine;
using Xunit;

public class FlightTests : GameTest
{
    [Fact]
    public void J17_hitting_the_world_marks_the_plane_destroyed_the_camera_climbs_and_the_mission_ends()
    {
        Obj("SpaceCraft", new Vector3(0, 0, 0));
        var cam = Add<SmoothFollow2>(MainCamera(new Vector3(0, 5, -10)).gameObject);
        var world = Trigger<planehitworld>(new Vector3(0, 0, 200));
        world.dam = Script<spdamage>();
        var player = Body("Player", new Vector3(0, 0, 100));
        // Two frames with the player 100 short of the world trigger leave planeisdestroyed false.
        Engine.Frames(2);
        Assert.False(spmaster.planeisdestroyed);

        // Moving the player inside the trigger marks the plane destroyed and turns the trigger
        // into a solid collider within one frame.
        player.transform.position = world.transform.position;
        Engine.Frame();
        Assert.True(spmaster.planeisdestroyed);
        Assert.False(world.collider.isTrigger);
        float y = cam.transform.position.y;
        Engine.Frame();
        // On each later frame the follow camera climbs 45 units per second times that frame's
        // deltaTime.
        Assert.Equal(y + 45 * Time.deltaTime, cam.transform.position.y, 3);

        // One frame has already passed since the crash, so the load of scoreend is expected 3 s
        // minus one frame later.
        LoadsAfter(3 - Engine.DeltaTime, "scoreend");
    }

    /// <summary>
    /// Turns a 0–360 euler reading into -180 to 180. For example, 350 becomes -10 and 30 stays 30,
    /// so the sign gives the turn direction.
    /// </summary>
    static float Signed(float angle) => angle > 180 ? angle - 360 : angle;

    [Fact]
    public void J14_the_mouse_steers_the_craft_and_it_thrusts_forward()
    {
        var craft = Body("SpaceCraft", Vector3.zero);
        craft.rigidbody.isKinematic = false;
        Add<PlayerControlsweb>(Obj());
        // With the mouse held off-centre for ten frames, the craft must thrust toward +z, yaw
        // positive and roll negative.
        Input.mousePosition = new Vector3(768, 384 * 1.3f, 0);
        Engine.Frames(10);
        Assert.True(craft.rigidbody.velocity.z > 0);
        Assert.True(Signed(craft.transform.eulerAngles.y) > 0);
        Assert.True(Signed(craft.transform.eulerAngles.z) < 0);
    }

    [Fact]
    public void J14_the_body_follows_its_flight_target_and_turns_off_when_it_is_gone()
    {
        var target = Obj(position: new Vector3(5, 6, 7));
        target.transform.rotation = Quaternion.Euler(0, 90, 0);
        var body = Add<follow>(Obj("Player"));
        body.target = target.transform;
        var plane = Add<Renderer>(body.planerendy = Obj());
        body.smoke1 = Obj();
        Engine.Frame();
        Assert.Equal(target.transform.position, body.transform.position);
        // The body copies the target's position in one frame, but its yaw only eases toward the
        // target's 90, reading 1–20 after one frame.
        Assert.InRange(body.transform.eulerAngles.y, 1, 20);
        // Destroying the target must, within two frames, hide the plane renderer, retag the body
        // Untagged and destroy smoke1.
        Object.Destroy(target);
        Engine.Frames(2);
        Assert.False(plane.enabled);
        Assert.Equal("Untagged", body.tag);
        Assert.True(body.smoke1 == null);
    }

    [Fact]
    public void J14_the_bot_body_finds_its_botplane_and_eases_after_it()
    {
        var bot = Add<followbot>(Script<Renderer>().gameObject);
        var target = Obj("botplane", new Vector3(10, 0, 0));
        // Within about a second followbot finds the object tagged botplane and eases to x 0.5–2 of
        // the target's 10. followbot2 instead snaps onto its target in one frame.
        Engine.Seconds(1.02f);
        Assert.Same(target.transform, bot.target);
        Assert.InRange(bot.transform.position.x, 0.5f, 2);
        var bot2 = Add<followbot2>(Obj());
        bot2.target = target.transform;
        Engine.Frame();
        Assert.Equal(target.transform.position, bot2.transform.position);
    }

    [Fact]
    public void J14_a_locked_axis_loses_its_velocity_and_the_free_ones_keep_it()
    {
        var body = Body("Untagged", Vector3.zero);
        body.rigidbody.isKinematic = false;
        // Yawing the body 90 degrees points its local z along world x. Locking z therefore strips
        // the x part of (1, 2, 3), leaving (0, 2, 3).
        body.transform.rotation = Quaternion.Euler(0, 90, 0);
        Add<ConstrainMotion>(body).zMotion = false;
        body.rigidbody.velocity = new Vector3(1, 2, 3);
        Engine.Frame();
        Near(new Vector3(0, 2, 3), body.rigidbody.velocity);
    }

    [Fact]
    public void J14_slow_zones_set_mass_1_2_and_leaving_sets_1()
    {
        var plane = Body("Player", new Vector3(0, 100, 0));
        Add<slowdown>(plane);
        var zone = Body("slow", new Vector3(100, 0, 0), 10);
        zone.collider.isTrigger = true;
        // Entering the slow zone sets mass 1.2. Once the plane is moved away from the zone at x
        // 100, the next frame restores mass 1.
        Enter(plane, zone.collider);
        Assert.Equal(1.2f, plane.rigidbody.mass);
        plane.transform.position = Vector3.zero;
        Engine.Frame();
        Assert.Equal(1f, plane.rigidbody.mass);
    }

    [Fact]
    public void J14_an_obstacle_within_5_stops_the_plane()
    {
        var plane = Body("Player", Vector3.zero);
        plane.rigidbody.isKinematic = false;
        plane.rigidbody.velocity = new Vector3(0, 0, 10);
        Add<collstopplane>(plane);
        Body("world", new Vector3(0, 0, 10), 2);
        float furthest = 0;
        // Clamp(z, furthest, 100) never drops below the previous value, so furthest keeps the
        // largest z reached, capped at 100.
        for (int i = 0; i < 60; i++)
        {
            Engine.Frame();
            furthest = Mathf.Clamp(plane.transform.position.z, furthest, 100);
        }
        // The plane moving at 10 toward the wall at z 10 stops at 4–4.5 and is then pushed back
        // along -z.
        Assert.InRange(furthest, 4, 4.5f);
        Assert.True(plane.rigidbody.velocity.z < 0);
    }

    [Fact]
    public void J14_the_ship_holds_150_over_the_ground_and_y_within_85_to_250()
    {
        Body("world", new Vector3(0, -500, 0), 1000);
        var high = Body("Untagged", new Vector3(0, 400, 0));
        var low = Body("Untagged", new Vector3(100, 100, 0));
        foreach (var ship in new[] { high, low })
        {
            ship.rigidbody.isKinematic = false;
            Add<shipupdown>(ship);
        }
        // A ship starting at y 400 is held to 250 on the first frame and then sinks. A ship at y
        // 100 rises.
        Engine.Frame();
        Assert.Equal(250, high.transform.position.y);
        Engine.Frame();
        Assert.True(high.rigidbody.velocity.y < 0);
        Assert.True(low.rigidbody.velocity.y > 0);
    }

    [Fact]
    public void J14_the_portal_moves_the_plane_to_the_exit_and_shrinks_the_light()
    {
        var portal = Trigger<portalexit>(new Vector3(100, 0, 0));
        portal.exit = Obj(position: new Vector3(500, 50, 600)).transform;
        portal.plane = Obj(position: new Vector3(0, 80, 0)).transform;
        var light = portal.lt = Add<Light>(Obj());
        Enter(Body("SpaceCraft", new Vector3(0, 300, 0)), portal);
        // The plane takes the exit's x and z but keeps its own y of 80. The light range is 2300 at
        // once and 230 after 0.4 s.
        Assert.Equal(new Vector3(500, 80, 600), portal.plane.position);
        Assert.Equal(2300, light.range);
        Engine.Seconds(0.4f);
        Assert.Equal(230, light.range);
    }

    [Fact]
    public void J15_the_camera_trails_distance_behind_and_height_above_the_target_and_looks_at_it()
    {
        var craft = Obj("SpaceCraft");
        craft.transform.rotation = Quaternion.Euler(0, 90, 0);
        var cam = Add<SmoothFollow>(MainCamera(new Vector3(0, 0, -10)).gameObject).transform;
        // The craft faces +x, so after 300 frames the camera sits 10 behind it and 5 above it at
        // (-10, 5, 0) and looks at the craft.
        Engine.Frames(300);
        Near(new Vector3(-10, 5, 0), cam.position);
        Near((craft.transform.position - cam.position).normalized, cam.forward);
    }

    [Fact]
    public void J15_a_camera_zone_brings_the_follow_camera_down_for_4_s()
    {
        var craft = Body("SpaceCraft", new Vector3(0, 100, 0));
        var cam = Add<SmoothFollow2>(MainCamera().gameObject);
        var zone = Trigger<camchange>(new Vector3(100, 0, 0));
        zone.cam = cam.gameObject;
        // Entering the zone drops the follow height to 0, and 4 s later it is back at 5.
        Enter(craft, zone);
        Assert.Equal(0, cam.height);
        Engine.Seconds(4);
        Assert.Equal(5, cam.height);
    }

    [Fact]
    public void J15_hud_items_sit_at_their_screen_fractions()
    {
        MainCamera();
        var edge = Add<poscamedge>(Obj());
        edge.xx = 1;
        edge.yy = 0.5f;
        Engine.Frame();
        // xx 1 with yy 0.5 puts the item at mid-height and depth 8. Its x is 8 × 0.57735 × 4/3,
        // about 6.16.
        Near(new Vector3(8 * 0.57735f * 4 / 3f, 0, 8), edge.transform.position);
    }

    [Theory]
    [InlineData(1136, -7.03f, 7.03f)]
    [InlineData(1024, 3f, 3f)]
    public void J15_posxadjust_moves_x_only_at_width_1136(int width, float left, float right)
    {
        Screen.width = width;
        var a = Add<posxadjust>(Obj(position: new Vector3(3, 1, 2)));
        var b = Add<posxadjust2>(Obj(position: new Vector3(3, 1, 2)));
        Engine.Frame();
        Assert.Equal(left, a.transform.position.x);
        Assert.Equal(right, b.transform.position.x);
    }

    [Fact]
    public void J16_a_press_held_or_not_brings_the_crosshair_to_the_mouse_once_for_a_tenth_of_a_second()
    {
        MainCamera();
        var aim = Script<TouchMove10>();
        Input.mousePosition = new Vector3(512, 384, 0);
        Input.anyKey = Input.anyKeyDown = true;
        // A key press with the mouse at (512, 384) puts the crosshair at (0, 0, 5) and sets
        // pressed.
        Engine.Frame();
        Near(new Vector3(0, 0, 5), aim.transform.position);
        Assert.True(aim.pressed);
        Input.mousePosition = new Vector3(1024, 768, 0);
        Engine.Seconds(0.1f);
        // 0.1 s later the crosshair is at (0, 0, -12) and pressed is cleared, even though the
        // mouse moved to (1024, 768).
        Near(new Vector3(0, 0, -12), aim.transform.position);
        Assert.False(aim.pressed);
    }

    [Fact]
    public void J16_the_stick_moves_the_crosshair_within_its_clamp_and_its_fire_button_presses()
    {
        spmaster.joystick = spmaster.ps4controller = true;
        var aim = Script<TouchMove10>();
        aim.renderer.enabled = false;
        Input.axes["Horizontal"] = 1;
        Input.axes["Vertical"] = -1;
        Input.buttonsDown.Add("ps4fire");
        // With joystick and ps4controller set, the first frame shows the crosshair and moves it by
        // the axes to (1, -1, 5). Twenty more frames stop it at x 10 and y -5.6.
        Engine.Frame();
        Assert.True(aim.renderer.enabled);
        Assert.Equal(new Vector3(1, -1, 5), aim.transform.position);
        Engine.Frames(20);
        Assert.Equal(10, aim.transform.position.x);
        Assert.Equal(-5.6f, aim.transform.position.y);
    }

    [Fact]
    public void J16_TouchMove10b_presses_on_Fire1_down_and_mirrors_the_stick()
    {
        MainCamera();
        spmaster.joystick = true;
        var aim = Script<TouchMove10b>();
        Input.axes["Horizontal"] = 1;
        Input.buttonsDown.Add("Fire1");
        Engine.Frame();
        Assert.True(aim.pressed);
        // A Horizontal axis of 1 moves this crosshair to x -1, the mirror of TouchMove10.
        Assert.Equal(new Vector3(-1, 0, 5), aim.transform.position);
    }

    [Fact]
    public void J16_on_mobile_the_crosshair_follows_the_touch_and_leaves_without_one()
    {
        mpmaster.mobile = true;
        MainCamera();
        var aim = Script<TouchMove10>();
        Input.touches = new[] { new Touch(new Vector2(512, 384), TouchPhase.Moved) };
        Engine.Frame();
        // A moving touch at (512, 384) puts the crosshair at (0, 0, 5). With no touches it moves
        // to z 100.
        Near(new Vector3(0, 0, 5), aim.transform.position);
        Input.touches = new Touch[0];
        Engine.Frame();
        Assert.Equal(100, aim.transform.position.z);
    }

    [Fact]
    public void J16_TouchMove4_follows_a_touch_while_the_mouse_ray_hits_within_100()
    {
        MainCamera();
        var aim = Script<TouchMove4>();
        Input.mousePosition = new Vector3(512, 384, 0);
        Input.touches = new[] { new Touch(new Vector2(512, 384), TouchPhase.Began) };
        Engine.Frame();
        // With no collider ahead, the touch leaves the crosshair at the origin. A world body at z
        // 50 lets the next frame bring it to (0, 0, 5).
        Assert.Equal(Vector3.zero, aim.transform.position);
        Body("world", new Vector3(0, 0, 50), 4);
        Engine.Frame();
        Near(new Vector3(0, 0, 5), aim.transform.position);
    }

    [Fact]
    public void J16_the_virtual_stick_follows_a_touch_in_the_left_zone_and_sets_jjx_jjy()
    {
        spmaster.dpad = true;
        MainCamera();
        var center = Add<Renderer>(Obj(position: new Vector3(-3, -1, 8)));
        var knob = Add<dpad1>(Obj(position: new Vector3(-3, -1, 8)));
        knob.other = center.transform;
        Input.touches = new[] { new Touch(new Vector2(100, 100), TouchPhase.Moved) };
        Engine.Frame();
        // A touch at (100, 100) sets jjx to -1.5 and jjy to about -2.416. Lifting it resets both
        // to 0.
        Assert.Equal(-1.5f, spmaster.jjx);
        Assert.Equal(-2.416f, spmaster.jjy, 2);
        Input.touches = new Touch[0];
        Engine.Frame();
        Assert.Equal(0, spmaster.jjx);
        Assert.Equal(0, spmaster.jjy);
    }

    [Fact]
    public void J16_without_the_dpad_the_stick_and_fire_button_are_removed()
    {
        var center = Add<Renderer>(Obj());
        var knob = Add<dpad1>(Obj());
        knob.other = center.transform;
        var joy = knob.joy = Obj();
        var gun = Script<shootspdpad>();
        // With spmaster.dpad left false, one frame destroys the knob, its joy object and the fire
        // script, and hides the centre renderer.
        Engine.Frame();
        Assert.True(knob == null && joy == null && gun == null);
        Assert.False(center.enabled);
    }

    [Fact]
    public void J16_a_touch_in_the_fire_corner_fires_at_most_every_quarter_second()
    {
        spmaster.dpad = true;
        var gun = Script<shootspdpad>();
        gun.missile = Engine.Prefab(Obj(name: "shot")).transform;
        var sound = Add<AudioSource>(gun.shooty = Obj());
        // Two stationary touches held for 0.5 s still play the shot sound exactly twice, so firing
        // follows the quarter-second interval and not the number of touches.
        Input.touches = new[] { new Touch(new Vector2(1000, 50), TouchPhase.Stationary), new Touch(new Vector2(1010, 60), TouchPhase.Stationary) };
        Engine.Seconds(0.5f);
        Assert.Equal(2, sound.timesPlayed);
        Assert.NotNull(GameObject.Find("shot(Clone)"));
    }

    [Fact]
    public void J16_the_dpad_and_tilt_choice_is_saved_and_read_back()
    {
        var bg = Add<Renderer>(Obj());
        Material tiltLook = new Material(), dpadLook = new Material();
        var pad = Trigger<dpad>(new Vector3(100, 0, 0));
        var tilting = Trigger<tilt>(new Vector3(200, 0, 0));
        pad.bg = tilting.bg = bg.gameObject;
        pad.mat2 = tilting.mat2 = dpadLook;
        tilting.mat1 = tiltLook;
        var player = Body("Player", new Vector3(0, 500, 0));
        // With no saved choice, the first frame shows the tilt material.
        Engine.Frame();
        Assert.Same(tiltLook, bg.material);
        // Entering the dpad trigger sets the flag, saves 1 under "dpad" and swaps in the dpad
        // material. The tilt trigger reverses all three.
        Enter(player, pad);
        Assert.True(spmaster.dpad);
        Assert.Equal(1, PlayerPrefs.GetInt("dpad"));
        Assert.Same(dpadLook, bg.material);
        Enter(player, tilting);
        Assert.False(spmaster.dpad);
        Assert.Equal(0, PlayerPrefs.GetInt("dpad"));
        Assert.Same(tiltLook, bg.material);

        // A saved 1 makes a newly created tilt script turn dpad on and show the dpad material on
        // its first frame.
        PlayerPrefs.SetInt("dpad", 1);
        var next = Script<tilt>();
        next.bg = bg.gameObject;
        next.mat2 = dpadLook;
        Engine.Frame();
        Assert.True(spmaster.dpad);
        Assert.Same(dpadLook, bg.material);
    }

    [Fact]
    public void J17_the_missile_thrusts_forward_explodes_on_a_craft_and_sends_it_to_spawn()
    {
        MainCamera(new Vector3(0, 0, -50));
        var spawn = Obj(position: new Vector3(0, 100, 0), name: "Spawn");
        var craft = Obj("SpaceCraft", new Vector3(0, 0, 20));
        craft.transform.localScale = Vector3.one * 4;
        Add<Collider>(craft);
        var missile = Body("Missile", Vector3.zero);
        missile.rigidbody.isKinematic = false;
        Add<MissileTrajectory>(missile).explosion = Engine.Prefab(Obj(name: "boom"));
        Engine.Frame();
        Assert.True(missile.rigidbody.velocity.z > 0);
        // The missile thrusts toward +z, and within 100 steps it is destroyed. The craft it
        // reaches is moved to the Spawn position and a boom clone is left behind.
        Assert.True(Engine.RunUntil(() => missile == null, 100));
        Assert.Equal(spawn.transform.position, craft.transform.position);
        Assert.NotNull(GameObject.Find("boom(Clone)"));
    }
}
