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
        trigger.other = start;
        Enter(Player(), trigger);
        Enter(Player(), trigger);
        Engine.Frames(48);
        Assert.Empty(Engine.Loads);
        Engine.Frame();
        Assert.Equal(new[] { menu }, Engine.Loads);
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
        keyb.other = mouse.other = pad.other = menu;
        var player = Player();

        Enter(player, pad);
        Assert.True(spmaster.joystick);
        Assert.False(mpmaster.mouse);
        Enter(player, mouse);
        Assert.False(spmaster.joystick);
        Assert.True(mpmaster.mouse);
        Enter(player, keyb);
        Assert.False(spmaster.joystick);
        Assert.False(mpmaster.mouse);

        Engine.Frames(47);
        Assert.Empty(Engine.Loads);
        Engine.Frame();
        Assert.Equal(new[] { "skybattleslevel9" }, Engine.Loads);
        Assert.Equal(1, click.timesPlayed);
    }
}
