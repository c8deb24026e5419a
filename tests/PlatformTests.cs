/*
 * Checks the platform layer: the desktop clipboard round trip, that PlatformUtil.Instance on
 * Android forwards calls to the device's Java class and logs them, and that IosPlatform calls
 * native code except in the Windows editor. Only the Android test touches the cached instance. To
 * try another platform it clears the private s_instance field by reflection, and in finally it
 * restores the console and WindowsEditor so that later tests start from the default.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Device = com.eltenor.@base.PlatformUtil;

public class PlatformTests {
    [Fact]
    public void desktopClipboardRoundTrip () {
        var desktop = new WinPlatform();
        desktop.copy2Clipboard("room 7");
        Assert.Equal("room 7", desktop.pasteByClipboard());
    }

    /// <summary>
    /// The only test that touches PlatformUtil.Instance, which is created once and kept.
    /// </summary>
    [Fact]
    public void instanceOnAndroidForwardsToTheJavaClass () {
        var log = new StringWriter();
        var console = Console.Out;
        // Console output is captured so that the platform's log lines can be checked.
        Console.SetOut(log);
        try {
            Application.platform = RuntimePlatform.Android;
            var util = PlatformUtil.Instance;
            util.copy2Clipboard("room 9");
            Assert.Equal("room 9", util.pasteByClipboard());
            util.wechatLogin("wx01", "https://game.example/app/");
            Assert.Contains("wxLogin(wx01, https://game.example/app/)", Device.actions);
            Device.properties["qemu"] = "1";
            Assert.Equal(1, PlatformUtil.Instance.checkIsRunningInEmulator());
            // The expected log joins the property string and the result with a literal \r\n, so
            // the text must match exactly.
            Assert.Contains("getSysPropertyInfo:model=StandIn;qemu=1\r\n checkIsRunningInEmulator:1", log.ToString());
            Assert.Equal("StandIn", util.callFun("getProperty", "model"));
            // Split gives two parts only if "Platform:Android" appears once, so the instance must
            // be built once even though Instance is read twice.
            Assert.Equal(2, log.ToString().Split("Platform:Android").Length);

            // iOS gets the native one, any other platform the desktop one.
            var instance = typeof(PlatformUtil).GetField("s_instance", BindingFlags.NonPublic | BindingFlags.Static);
            // Clearing s_instance makes the next Instance read build a new platform from the
            // current Application.platform.
            instance.SetValue(null, null);
            Application.platform = RuntimePlatform.IPhonePlayer;
            Assert.True(PlatformUtil.Instance.isAvilible("weixin://"));
            instance.SetValue(null, null);
            Application.platform = RuntimePlatform.WindowsPlayer;
            Assert.Equal(int.MaxValue, PlatformUtil.Instance.getVersionCode());
        } finally {
            Console.SetOut(console);
            Application.platform = RuntimePlatform.WindowsEditor;
        }
    }

    [Fact]
    public void iosCallsNativeCodeExceptInTheWindowsEditor () {
        var ios = new IosPlatform();
        try {
            Application.platform = RuntimePlatform.IPhonePlayer;
            ios.copy2Clipboard("room 11");
            Assert.Equal("room 11", ios.pasteByClipboard());
            Assert.True(ios.isAvilible("weixin://"));
            // The same object gives "", false and 0 once the platform is the editor, so the check
            // happens on each call and not at construction.
            Application.platform = RuntimePlatform.WindowsEditor;
            Assert.Equal("", ios.pasteByClipboard());
            Assert.False(ios.isAvilible("weixin://"));
            Assert.Equal(0, ios.getBattery());
        } finally {
            Application.platform = RuntimePlatform.WindowsEditor;
        }
    }
}
