/*
 * Checks the scripts through the example's Scene by feeding lines to Frame and comparing what it
 * reports or prints to the console. Each test gets a fresh scene and a fresh StringWriter for the
 * console. Frames run one after another, so each assertion depends on the state that the earlier
 * frames left.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    readonly StringWriter console = new StringWriter();
    readonly Scene scene;

    public ScriptTests()
    {
        // These are cleared first because, as the second-scene test shows, objects built while an
        // instance is already set are destroyed and the old instance stays in place.
        MainMenuPopUp.instance = null;
        myAdController._AdController = null;
        Console.SetOut(console);
        scene = new Scene(false);
    }

    [Fact]
    public void GunTiltStaysBetweenAngleAndTen()
    {
        // Holding UpArrow from 0 gives an angle just under 360, and here it stops at 359.
        Assert.Equal("tilt 359", scene.Frame("UpArrow"));
        scene.gun.transform.localEulerAngles = new Vector3();
        // The tilt is reset to 0 so that the downward frames go 0, 5, 10 and then stay at 10.
        Assert.Equal("tilt 5", scene.Frame("DownArrow"));
        Assert.Equal("tilt 10", scene.Frame("DownArrow"));
        Assert.Equal("tilt 10", scene.Frame("DownArrow"));
        // 350 reads as 10 degrees of upward tilt, so it stops at angle, not at 10.
        scene.gun.transform.localEulerAngles = new Vector3 { x = 350 };
        Assert.Equal("tilt 359", scene.Frame(""));
    }

    [Fact]
    public void SecondObjectsLeaveTheFirstInstances()
    {
        Assert.False(scene.dialog.activeSelf);
        var second = new Scene(false);
        Assert.Same(scene.popUp, MainMenuPopUp.instance);
        // The second pop-up component is destroyed, so it converts to false; for the ad
        // controller, its whole game object is destroyed.
        Assert.False(second.popUp);
        Assert.Same(scene.ads, myAdController._AdController);
        Assert.False(second.ads.gameObject);
    }

    [Fact]
    public void OkRunsOnlyTheLatestAction()
    {
        var ran = "";
        scene.popUp.Exit(() => ran += "exit ");
        // The dialog shows only once a frame has run; the line gives the pop-up's name, the
        // heading, the instruction and both button labels.
        Assert.Equal("tilt 0\n退出: 退出 / 确定退出游戏吗? / 确定 / 取消", scene.Frame(""));
        scene.Frame("ok");
        scene.popUp.WatchVideo(() => ran += "video ");
        scene.Frame("ok");
        Assert.Equal("exit video ", ran);
    }

    [Fact]
    public void OkWithoutActionAndCancelCloseTheDialog()
    {
        scene.popUp.UnlockAll(null);
        Assert.Equal("tilt 0", scene.Frame("ok"));
        scene.popUp.DoubleReward(() => { });
        Assert.Equal("tilt 0", scene.Frame("cancel"));
    }

    [Fact]
    public void RemoveAdsAndRateusShowTheirDialogs()
    {
        var ran = 0;
        scene.popUp.RemoveAds(() => ran++);
        Assert.Equal("tilt 0\n去广告: 去广告 / 你想去除全部广告吗？ / 确定 / 取消", scene.Frame(""));
        scene.Frame("ok");
        Assert.Equal(1, ran);
        Assert.Equal("tilt 0\n评价我们: 评价我们 / 你想评价我们吗？ / 确定 / 取消", scene.Frame("Rateus"));
        Assert.Equal("tilt 0", scene.Frame("ok"));
    }

    [Fact]
    public void AdCallsReachTheActivityOnlyWithoutPingce()
    {
        var quits = 0;
        Action quit = () => quits++;
        Application.quitting += quit;
        string[] calls = { "ShowAD", "ShowChangeSceneAD", "showToast", "exit" };
        foreach (var call in calls)
            scene.Frame(call);
        foreach (var call in calls)
            Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity." + call, console.ToString());
        Assert.Equal(0, quits);
        console.GetStringBuilder().Clear();
        // With pingce set, the same calls print no Java call, and exit quits through
        // Application.quitting instead.
        scene.ads.pingce = true;
        foreach (var call in calls)
            scene.Frame(call);
        Application.quitting -= quit;
        Assert.DoesNotContain("currentActivity", console.ToString());
        Assert.Equal(1, quits);
    }
}
