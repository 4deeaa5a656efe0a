using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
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
        Assert.Equal(0.3f, s.renderer.material.color.a, 4);
        Engine.Frames(90);
        Assert.False(s.once);
        Engine.Frame();
        Assert.True(s.once);
    }
}
