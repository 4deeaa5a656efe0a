/*
 * Menu tests drive menu and scenery scripts by moving a player body into triggers and by sending
 * clicks at screen coordinates through Engine.Click, each followed by a frame. They check the
 * control flags on mpmaster and spmaster, click sounds, pings in the web server's request log and
 * the scenes queued in Engine.Loads. Several tests enter or click twice and count sound plays or
 * loads, so an action that fires more than once shows up.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    static GameObject Player() => Body("Player", new Vector3(0, 500, 0));

    [Theory]
    [InlineData(false, "menukbmousedemo")]
    [InlineData(true, "menudemomobile")]
    public void J03_the_player_entering_sp_starts_single_player_once(bool mobile, string menu)
    {
        mpmaster.mobile = mobile;
        var start = Script<spmpmenu2>();
        var click = start.audio;
        var trigger = Trigger<sp>(new Vector3(100, 0, 0));
        // The sp trigger gets the start menu as other. Entering it twice must still give one click
        // and one load, and the mobile flag picks which menu scene loads.
        trigger.other = start;
        Enter(Player(), trigger);
        Enter(Player(), trigger);
        // The load is due one second after the first entry, and the second Enter already ran one
        // frame of that second.
        LoadsAfter(1 - Engine.DeltaTime, menu);
        Assert.Equal(1, click.timesPlayed);
    }

    [Fact]
    public void J04_the_control_triggers_set_the_controls_and_the_first_mission_loads_once()
    {
        var menu = Script<kbmousesingleplayer2>();
        var click = menu.audio;
        var keyb = Trigger<selkeyb>(new Vector3(100, 0, 0));
        var mouse = Trigger<selmouse>(new Vector3(200, 0, 0));
        var pad = Trigger<selcontroller>(new Vector3(300, 0, 0));
        // All three triggers share one menu script, so the click sound and the single mission load
        // go through it.
        keyb.other = mouse.other = pad.other = menu;
        var player = Player();

        // The pad sets joystick and clears mouse, the mouse trigger does the reverse, and the
        // keyboard clears both, so the last entry decides.
        Enter(player, pad);
        Assert.True(spmaster.joystick);
        Assert.False(mpmaster.mouse);
        Enter(player, mouse);
        Assert.False(spmaster.joystick);
        Assert.True(mpmaster.mouse);
        Enter(player, keyb);
        Assert.False(spmaster.joystick);
        Assert.False(mpmaster.mouse);

        // Three entering frames have run, and the load is due one second after the first, so two
        // frames come off the span.
        LoadsAfter(1 - 2 * Engine.DeltaTime, "skybattleslevel9");
        Assert.Equal(1, click.timesPlayed);
    }

    [Fact]
    public void J03_singlepl_destroys_the_player_pings_the_server_and_loads_the_single_player_menu()
    {
        // singlepl is given a URL to fetch, and the local server logs that request with a 404.
        using var server = new WebServer();
        var trigger = Trigger<singlepl>(new Vector3(100, 0, 0));
        trigger.url = "http://www.studio.example/pcdemosp.txt";
        var player = Player();
        Enter(player, trigger);
        Engine.Frame();
        Assert.True(player == null);
        Assert.Contains("GET www.studio.example/pcdemosp.txt 404", server.Requests());
        // The extra frame after Enter comes off the span, so the menu loads one second after the
        // entering frame.
        LoadsAfter(1 - Engine.DeltaTime, "menukbmousedemo");
    }

    [Fact]
    public void J03_multipl_on_mobile_pings_its_own_address_and_loads_the_lobby()
    {
        // multipl gets no URL here. On mobile it requests its own address, and the lobby loads
        // half a second after entering.
        mpmaster.mobile = true;
        using var server = new WebServer();
        var trigger = Trigger<multipl>(new Vector3(100, 0, 0));
        Enter(Player(), trigger);
        Assert.Contains("GET www.skygame.example/demoandroidmp.txt 404", server.Requests());
        LoadsAfter(0.5f, "skybattles-mplobby");
    }

    [Fact]
    public void J05_the_multiplayer_triggers_set_the_controls_the_toggles_copy_through_and_the_lobby_loads_once()
    {
        // Demo is cleared first. The clicks at (520, 610) and (520, 660) hit the invert-Y and
        // fullscreen toggles, each read after one frame.
        mpmaster.demo = false;
        var menu = Script<mpmenu2>();
        var click = menu.audio;
        var keyb = Trigger<selkeybmp>(new Vector3(100, 0, 0));
        var mouse = Trigger<selmousemp>(new Vector3(200, 0, 0));
        var pad = Trigger<selcontrollerb>(new Vector3(300, 0, 0));
        keyb.other = mouse.other = pad.other = menu;
        var player = Player();
        Engine.Click(520, 610);
        Engine.Frame();
        Assert.True(mpmaster.inverty);
        Engine.Click(520, 660);
        Engine.Frame();
        Assert.True(mpmaster.fullscreen);

        Enter(player, mouse);
        Assert.True(mpmaster.mouse);
        // Choosing mouse copies the fullscreen flag into Screen.fullScreen.
        Assert.True(Screen.fullScreen);
        Enter(player, pad);
        Assert.True(spmaster.joystick);
        Assert.False(mpmaster.mouse);
        // The lobby is due one second after the mouse entry. The pad entry's frame has already
        // run, so it comes off the span.
        LoadsAfter(1 - Engine.DeltaTime, "skybattles-mplobby");
        Assert.Equal(1, click.timesPlayed);
    }

    [Fact]
    public void J06_the_gui_menu_lays_out_by_aspect_takes_the_mouse_and_loads_the_match_once()
    {
        // With the aspect string 169, the layout puts x2 at 0.22, and the first frame zeroes the
        // score carried over from before.
        mpmaster.camaspect = "169";
        spmaster.score = 900;
        var menu = Script<mpmenu>();
        Engine.Frame();
        Assert.Equal(0, spmaster.score);
        Assert.Equal(0.22f, menu.x2);

        // At y 605, the click at x 300 turns mouse on, the click at x 730 turns it off and the
        // click at x 520 sets invert-Y. The click at y 140 opens exactly one URL.
        Engine.Click(300, 605);
        Engine.Frame();
        Assert.True(mpmaster.mouse);
        Engine.Click(730, 605);
        Engine.Frame();
        Assert.False(mpmaster.mouse);
        Engine.Click(520, 605);
        Engine.Frame();
        Assert.True(mpmaster.inverty);
        Engine.Click(520, 140);
        Engine.Frame();
        Assert.Equal(new[] { "http://steamcommunity.com/sharedfiles/filedetails/stats/244198767" }, Engine.OpenedUrls);

        // After 47 more frames, exactly one match scene is queued, so the earlier clicks did not
        // queue it twice.
        Engine.Frames(47);
        Assert.Equal(new[] { "skybattles-mp1" }, Engine.Loads);
    }

    [Fact]
    public void J07_the_map_buttons_pick_the_map_on_a_screen_tall_enough_to_show_them()
    {
        // The screen height is raised to 1200 so the buttons show. Clicks 10 pixels right of a
        // quarter and of three quarters of 1024 pick map001 and map002.
        Screen.height = 1200;
        Script<maps>();
        Engine.Click(1024 * 0.25f + 10, 30);
        Engine.Frame();
        Assert.Equal("map001", mpmaster.map);
        Engine.Click(1024 * 0.75f + 10, 30);
        Engine.Frame();
        Assert.Equal("map002", mpmaster.map);
    }

    [Theory]
    [InlineData("Glacio", false, false, true, false, 1)]
    [InlineData("Nato", false, true, false, false, 2)]
    [InlineData("Ventosus", true, false, false, true, 0)]
    [InlineData("map001", true, true, false, false, 0)]
    public void J07_the_scenery_keeps_changes_or_removes_itself_by_map(string map, bool keepsDestro, bool keepsShadows, bool snows, bool plays, int sky)
    {
        // Each row says whether destro, seashads and snow survive the first frame, whether the
        // wind sound plays, and which skybox material the camera ends with. Index 0 is the
        // camera's own material; 1 and 2 are skymat1 and skymat2.
        mpmaster.map = map;
        var cam = MainCamera();
        var skies = new[] { new Material(), new Material(), new Material() };
        cam.GetComponent<Skybox>().material = skies[0];
        var box = Script<skybox>();
        box.skymat1 = skies[1];
        box.skymat2 = skies[2];
        var d = Script<destro>();
        var shadows = Script<seashads>();
        var snowing = Script<snow>();
        var flakes = snowing.part = Particles();
        var wind = Script<sound>();
        var windAudio = wind.audio;
        Engine.Frame();
        Assert.Equal(keepsDestro, d != null);
        Assert.Equal(keepsShadows, shadows != null);
        Assert.Equal(snows, snowing != null);
        // When snow removes itself, its particle emission must be off as well.
        Assert.Equal(snows, flakes.enableEmission);
        Assert.Equal(plays, wind != null && windAudio.isPlaying);
        Assert.Same(skies[sky], cam.GetComponent<Skybox>().material);
    }

    [Theory]
    [InlineData(true, false)]
    [InlineData(false, true)]
    public void J07_highwater_is_removed_on_mobile(bool mobile, bool kept)
    {
        // highwater destroys itself on mobile and stays otherwise.
        mpmaster.mobile = mobile;
        var water = Script<highwater>();
        Engine.Frame();
        Assert.Equal(kept, water != null);
    }
}
