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
        Engine.Frames(2);
        Assert.False(spmaster.planeisdestroyed);

        player.transform.position = world.transform.position;
        Engine.Frame();
        Assert.True(spmaster.planeisdestroyed);
        Assert.False(world.collider.isTrigger);
        float y = cam.transform.position.y;
        Engine.Frame();
        Assert.Equal(y + 45 * Time.deltaTime, cam.transform.position.y, 3);

        LoadsAfter(3 - Engine.DeltaTime, "scoreend");
    }
}
