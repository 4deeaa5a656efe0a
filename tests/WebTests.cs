/*
 * Tests the game's web scripts: a score form posted to a local test server, an error logged when
 * no server answers, fetched text shown in a GUIText, and a vote booth that plays audio, fills
 * status labels and opens a page.
 */
using System;
using UnityEngine;
using Xunit;

public class WebTests : GameTest
{
    [Fact]
    public void J29_the_score_form_reaches_the_web_server()
    {
        using var server = new WebServer();
        Add<uploadvar>(Obj());
        // Two frames give the request time to be sent and answered before the recorded forms are
        // checked.
        Engine.Frames(2);
        Assert.Equal(new[] { "www.skyscores.example/script.php\nvar1=value1\nvar2=value2" }, server.Forms());
        Assert.DoesNotContain(Engine.Log, line => line.StartsWith("WWW Error"));
    }

    [Fact]
    public void J29_a_score_upload_to_a_server_that_is_down_logs_the_error()
    {
        // Points requests at a free port where nothing listens, so the upload must fail.
        Environment.SetEnvironmentVariable(WWW.ServerVariable, "http://127.0.0.1:" + WebServer.FreePort());
        Add<uploadvar>(Obj());
        Engine.Frames(2);
        // Clears the variable before asserting, so a failed assertion cannot leave later tests
        // aimed at the dead port.
        Environment.SetEnvironmentVariable(WWW.ServerVariable, null);
        Assert.Contains(Engine.Log, line => line.StartsWith("WWW Error: "));
    }

    [Fact]
    public void J29_the_fetched_text_shows_in_the_gui_text()
    {
        using var server = new WebServer();
        var label = Add<GUIText>(Obj());
        Add<wwwversion>(label.gameObject);
        Engine.Frames(2);
        Assert.Equal("Scores are up.", label.text);
    }

    [Fact]
    public void J29_the_vote_and_thank_you_pages_open_and_the_labels_show()
    {
        var booth = Trigger<vote>(Vector3.zero);
        Add<urljump>(Obj());
        var fps = Add<GUIText>(Obj());
        Add<showfps>(fps.gameObject);
        var pads = Add<GUIText>(Obj());
        Add<showvariables>(pads.gameObject);
        var net = Add<version>(Obj());
        Enter(Body("Player", Vector3.zero), booth);
        Assert.True(booth.audio.isPlaying);
        Assert.Equal("50.0", fps.text);
        Assert.Equal("ps4 - False", pads.text);
        Assert.Equal("ReachableViaLocalAreaNetwork", net.web);
        // After one second the same page is expected to have been opened twice.
        Engine.Seconds(1);
        const string page = "http://steamcommunity.com/sharedfiles/filedetails/?id=244198767";
        Assert.Equal(new[] { page, page }, Engine.OpenedUrls);
    }
}
