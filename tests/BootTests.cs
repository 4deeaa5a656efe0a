/*
 * Drives the boot scripts through Engine and checks what they leave behind: the splash's aspect
 * code, its fade and version check, and the two site locks. Each test first sets screen, page or
 * mpmaster flags, then builds the scripts, advances frames, and reads mpmaster's statics or
 * Engine.Loads, the scenes asked for. The version tests start a WebServer so that the splash's WWW
 * fetch is answered. The failed-fetch test instead points GAME_WEB_SERVER at a port from
 * WebServer.FreePort.
 */
using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
    /// <summary>
    /// mpmaster is made before splash, with beginaa holding an AudioSource's object; only the
    /// splash script is returned for the tests to read.
    /// </summary>
    static splash Splash()
    {
        var master = Script<mpmaster>();
        master.beginaa = Script<AudioSource>().gameObject;
        return Script<splash>();
    }

    [Theory]
    [InlineData(1024, 768, "43")]
    [InlineData(1920, 1080, "169")]
    [InlineData(1280, 800, "1610")]
    [InlineData(1280, 1024, "54")]
    [InlineData(1440, 960, "32")]
    public void J01_splash_sets_the_aspect_code_from_the_screen(int w, int h, string code)
    {
        Screen.width = w;
        Screen.height = h;
        Splash();
        // One frame after the splash is built is enough for camaspect to hold the row's code, for
        // example "43" for 1024x768.
        Engine.Frame();
        Assert.Equal(code, mpmaster.camaspect);
    }

    [Fact]
    public void J01_splash_keeps_the_aspect_code_for_a_screen_outside_every_band()
    {
        Screen.width = 1000;
        Screen.height = 1000;
        Splash();
        Engine.Frame();
        Assert.Null(mpmaster.camaspect);
    }

    [Fact]
    public void J01_the_fade_raises_alpha_by_003_a_frame_and_the_check_waits_100_frames()
    {
        var s = Splash();
        Engine.Frames(10);
        // After 10 frames alpha is 10 × 0.03 = 0.3, compared to 4 decimals.
        Assert.Equal(0.3f, s.renderer.material.color.a, 4);
        Engine.Frames(90);
        // After 100 frames in all, once is still false; it turns true on the 101st.
        Assert.False(s.once);
        Engine.Frame();
        Assert.True(s.once);
    }

    [Theory]
    [InlineData(true, false, "menuspmp")]
    [InlineData(false, false, "menu")]
    [InlineData(true, true, "menuspmpmobile")]
    public void J01_the_fetched_version_equal_to_mpmaster_version_opens_the_menu_of_the_build(bool demo, bool mobile, string menu)
    {
        mpmaster.demo = demo;
        mpmaster.mobile = mobile;
        using var server = new WebServer();
        var s = Splash();
        var label = Add<GUIText>(s.gameObject);
        Add<showurl>(s.gameObject);
        // RunUntil gives up after 200 frames, so the load must come within about 100 frames of the
        // fetch that starts in frame 101.
        Assert.True(Engine.RunUntil(() => Engine.Loads.Count > 0, 200));
        Assert.Equal(new[] { menu }, Engine.Loads);
        Assert.Equal("skybattlesversion6", mpmaster.check);
        // The fetch starts in frame 101, its answer is read in the next frame, the menu loads 1 s later.
        Assert.Equal(102 + 50, Engine.frameCount);
        // The GUIText added at the start must show the same text as check.
        Assert.Equal(mpmaster.check, label.text);
    }

    [Fact]
    public void J01_another_version_loads_the_version_scene()
    {
        mpmaster.version = "skybattlesversion7";
        using var server = new WebServer();
        Splash();
        Assert.True(Engine.RunUntil(() => Engine.Loads.Count > 0, 200));
        Assert.Equal(new[] { "version" }, Engine.Loads);
        // WebServer logs each request as method, host plus path, then status, so this line shows
        // the file was asked for and served with 200.
        Assert.Contains("GET www.studio.example/pcdemoskybattlesversion3.txt 200", server.Requests());
    }

    [Fact]
    public void J01_a_failed_fetch_loads_the_version_scene()
    {
        // A free port has no listener, so the fetch fails and WWW's Send returns "" as its text,
        // which is why check ends up empty.
        System.Environment.SetEnvironmentVariable(WWW.ServerVariable, "http://127.0.0.1:" + WebServer.FreePort());
        Splash();
        Assert.True(Engine.RunUntil(() => Engine.Loads.Count > 0, 200));
        // The variable is process-wide, so it is cleared as soon as the load is seen, before the
        // asserts run.
        System.Environment.SetEnvironmentVariable(WWW.ServerVariable, null);
        Assert.Equal(new[] { "version" }, Engine.Loads);
        Assert.Equal("", mpmaster.check);
    }

    [Theory]
    [InlineData("", "hacked")]
    [InlineData("http://chat.kongregate.com/games/sky", null)]
    public void J02_sitelock_loads_hacked_unless_the_page_is_on_the_allowed_host(string page, string level)
    {
        // An empty page address loads hacked; a page on the allowed host loads nothing, which
        // reads as null.
        Application.absoluteURL = page;
        Script<sitelock>();
        Engine.Frame();
        Assert.Equal(level, Engine.Loads.Count > 0 ? Engine.Loads[0] : null);
    }

    [Theory]
    [InlineData("http://gamejolt.net/games/sky", true, null)]
    [InlineData("http://unlisted.example/sky", true, "hacked")]
    [InlineData("http://wooglie.com/gamejolt/sky", true, "hacked")]
    [InlineData("http://unlisted.example/sky", false, null)]
    public void J02_sitelockfgl_allows_listed_hosts_blocks_listed_fragments_and_acts_only_on_the_web(string page, bool web, string level)
    {
        // The third row puts the first row's allowed name in the path of another host and still
        // expects hacked; the last row shows that with mpmaster.web false the same unlisted page
        // loads nothing.
        Application.absoluteURL = page;
        mpmaster.web = web;
        Script<sitelockfgl>();
        Engine.Frame();
        Assert.Equal(level, Engine.Loads.Count > 0 ? Engine.Loads[0] : null);
    }
}
