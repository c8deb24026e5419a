// The start: does the host's part, what Unity and the Lua scripts would do.
// dotnet run --project example -- <RuntimePlatform name, WindowsEditor when none>
using System;
using UnityEngine;

// Enum.Parse takes the exact enum name and throws on any other. The value must be set before
// PlatformUtil.Instance is first read, since the tests show that Instance picks its platform from
// it once and keeps that choice.
Application.platform = args.Length > 0 ? Enum.Parse<RuntimePlatform>(args[0]) : RuntimePlatform.WindowsEditor;
bool ios = Application.platform == RuntimePlatform.IPhonePlayer;

// What the Lua scripts call.
var util = PlatformUtil.Instance;
// The tests expect the pasted text to equal the copied text on desktop and on Android.
util.copy2Clipboard("room 4096");
Console.WriteLine("pasteByClipboard: " + util.pasteByClipboard());
util.vibrate(300);
util.cancelVibrate();
Console.WriteLine("getDeviceId: " + util.getDeviceId());
Console.WriteLine("getChannel: " + util.getChannel());
Console.WriteLine("getVersionCode: " + util.getVersionCode());
Console.WriteLine("getPackageName: " + util.getPackageName());
// On iOS the example passes a URL scheme, and elsewhere a package name.
Console.WriteLine("isAvilible: " + util.isAvilible(ios ? "weixin://" : "com.tencent.mm"));
util.jumpApp("weixin://");
util.wechatLogin("wx0123456789", "https://game.example/app/");
util.wechatPay("gh_shop", "pages/pay?order=77");
util.wechatShare("/tmp/share.png", 1);
util.setSandpayPrivateKey("private-key");
util.sandpayWxmini("77", "6.00", "60 gems", "https://game.example/notify", "sand01", "wxmini01");
util.sandpayAli("78", "6.00", "60 gems", "https://game.example/notify", "sand01");
Console.WriteLine("getBattery: " + util.getBattery() + ", getBatteryCharge: " + util.getBatteryCharge());
Console.WriteLine("checkIsRunningInEmulator: " + util.checkIsRunningInEmulator());
// callFun reaches a function by name: getChannel with empty args on iOS, and getProperty with a
// key elsewhere.
Console.WriteLine("callFun: " + (ios ? util.callFun("getChannel", "") : util.callFun("getProperty", "model")));

// A small scene, run frame by frame.
var player = new GameObject();
var camera = new GameObject().AddComponent<Camera>();
camera.transform.position = new Vector3(0, 10, -10);
// The test shows the camera keeps its offset from the target only after Init.
camera.gameObject.AddComponent<CameraFollow>().Init(player.transform);
var bar = new GameObject();
bar.transform.position = new Vector3(0, 2, 0);
bar.AddComponent<BloodLookAt>().lookCamera = camera;
var effect = new GameObject();
// (bool)effect turns false only after AutoDestroy's Destroy takes effect at the end of a frame.
effect.AddComponent<AutoDestroy>().lifeTime = 0.5f;
var model = new GameObject();
model.AddComponent<AnimEventListener>().animEventFun = name => Console.WriteLine("animEventFun: " + name);
for (int frame = 1; frame <= 12; frame++) {
    player.transform.position = new Vector3(frame, 0, frame);
    // Each frame moves the player first, so the scripts' Update and LateUpdate see the new
    // position. On the first frame Start also runs on each script.
    Engine.RunFrame(0.1f);
    Console.WriteLine($"frame {frame}: camera {camera.transform.position}, bar {bar.transform.rotation}, effect alive: {(bool)effect}");
}
// Calls onAnimEvent on every component that has it, private ones too, as an animation event would.
model.SendMessage("onAnimEvent", "attack_hit");
