using UnityEngine;
using Xunit;

public class BossTests : GameTest
{
    static GameObject Missile() => Body("missile", new Vector3(0, 900, 0));

    /// <summary>The missile flies into the trigger and out again.</summary>
    static void Hit(GameObject missile, Component target)
    {
        Enter(missile, target);
        missile.transform.position = new Vector3(0, 900, 0);
        Engine.Frame();
    }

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
        var first = Troll(new Vector3(0, 0, 0), 1);
        var second = Troll(new Vector3(100, 0, 0), 0);
        var missile = Missile();
        Engine.Frame();

        Enter(missile, first);
        Assert.True(first.lt.light.enabled);
        Engine.Frames(2);
        Assert.False(first.lt.light.enabled);
        Assert.False(first.once);

        Hit(missile, first);
        Hit(missile, first);
        Assert.Equal(1, spmaster.bosskills);
        Engine.Seconds(0.5f);
        Assert.True(first.otherscript.animation.IsPlaying("win"));
        Assert.True(spmaster.robotdie);
        Assert.True(first.troll == null);
        Assert.False(first.message.animation.isPlaying);

        Hit(missile, second);
        Engine.Seconds(0.5f);
        Assert.Equal(2, spmaster.bosskills);
        Assert.True(second.message.animation.IsPlaying("message2"));
    }
}
