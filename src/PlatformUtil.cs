/*
 * Single entry point for platform services, exposed to Lua through XLua. The first read of
 * Instance picks one concrete implementation based on Application.platform, and every later call
 * forwards to it. Android and iPhone players get their native bridges; every other platform,
 * including the editors, gets the desktop implementation. The choice is stored in a static
 * instance and never revisited, because the implementation field is set only in the private
 * constructor.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class PlatformUtil : IPlatform {
    /// <summary>
    /// Set once in the constructor; its three branches ensure this is never null, so the forwarding
    /// methods do not check it.
    /// </summary>
    private IPlatform platform;
    private static PlatformUtil s_instance;

    /// <summary>
    /// Wraps the platform the app is running on (Android, iOS, or the desktop one for any other),
    /// and logs "Platform:" with its name once when it is created.
    /// </summary>
    private PlatformUtil () {
        _l.l("Platform:" + Application.platform);
        // For example, running in the Unity editor on Windows yields WindowsEditor, which matches
        // neither check, so WinPlatform is selected.
        if (Application.platform == RuntimePlatform.Android) {
            platform = new AndroidPlatform();
        } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
            platform = new IosPlatform();
        } else {
            platform = new WinPlatform();
        }
    }

    public static PlatformUtil Instance {
        get {
            // Created on first access; the constructor is private, so this getter is the only way
            // to obtain an instance.
            if (s_instance == null) {
                s_instance = new PlatformUtil();
            }

            return s_instance;
        }
    }

    public string callFun (string funName, string args) {
        return platform.callFun(funName, args);
    }

    public void cancelVibrate () {
        platform.cancelVibrate();
    }

    public void copy2Clipboard (string value) {
        platform.copy2Clipboard(value);
    }

    public string pasteByClipboard () {
        return platform.pasteByClipboard();
    }

    public void vibrate (int time) {
        platform.vibrate(time);
    }

    public string getDeviceId () {
        return platform.getDeviceId();
    }

    public string getChannel () {
        return platform.getChannel();
    }

    public bool isAvilible (string packageName) {
        return platform.isAvilible(packageName);
    }

    public void jumpApp (string uri) {
        platform.jumpApp(uri);
    }

    public int getVersionCode () {
        return platform.getVersionCode();
    }

    public void wechatLogin (string appid, string universalLink) {
        platform.wechatLogin(appid, universalLink);
    }

    public void wechatPay (string userName, string path) {
        platform.wechatPay(userName, path);
    }

    public void wechatShare (string picturePath, int shareType) {
        platform.wechatShare(picturePath, shareType);
    }

    public void setSandpayPrivateKey (string key) {
        platform.setSandpayPrivateKey(key);
    }

    public void sandpayWxmini (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId, string miniAppId) {
        platform.sandpayWxmini(orderNo, price, goodsName, notifyUrl, sandpayId, miniAppId);
    }

    public void sandpayAli (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId) {
        platform.sandpayAli(orderNo, price, goodsName, notifyUrl, sandpayId);
    }

    public int getBattery () {
        return platform.getBattery();
    }

    public int getBatteryCharge () {
        return platform.getBatteryCharge();
    }

    public int checkIsRunningInEmulator () {
        return platform.checkIsRunningInEmulator();
    }

    public string getPackageName () {
        return platform.getPackageName();
    }
}
