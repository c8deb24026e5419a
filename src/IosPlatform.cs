/*
 * Implements the platform interface on iOS by calling native functions linked into the app binary;
 * public methods forward their arguments to the matching extern function. When the app runs in the
 * Windows editor, where those functions are absent, the guarded methods return an empty string, 0
 * or false, or do nothing, instead of calling native code. wechatLogin makes two native calls: it
 * registers the SDK at once and hands the login call to a scheduler. checkIsRunningInEmulator
 * returns 0 without any native call.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class IosPlatform : IPlatform {
    /// <summary>
    /// "__Internal" makes the runtime resolve these functions from code statically linked into the
    /// app rather than from a separate library, so each extern name must match an exported native
    /// symbol.
    /// </summary>
    [DllImport("__Internal")]
    private static extern bool _isAppInstalled (string urlSchemes);

    [DllImport("__Internal")]
    private static extern string _callFun (string funName, string args);

    [DllImport("__Internal")]
    private static extern void _vibrate (int time);

    [DllImport("__Internal")]
    private static extern bool _cancelVibrate ();

    [DllImport("__Internal")]
    private static extern bool _copy2Clipboard (string value);

    [DllImport("__Internal")]
    private static extern string _pasteByClipboard ();

    [DllImport("__Internal")]
    private static extern string _getDeviceId ();

    [DllImport("__Internal")]
    private static extern string _getChannel ();

    [DllImport("__Internal")]
    private static extern void _jumpApp (string uri);

    [DllImport("__Internal")]
    private static extern int _getVersionCode ();

    [DllImport("__Internal")]
    private static extern void _registerWeChatSDK ();

    [DllImport("__Internal")]
    private static extern void _wxLogin ();

    [DllImport("__Internal")]
    private static extern void _wechatPay (string userName, string path);

    [DllImport("__Internal")]
    private static extern void _wechatShare (string picturePath, int shareType);

    [DllImport("__Internal")]
    private static extern int _getBattery ();

    [DllImport("__Internal")]
    private static extern int _getBatteryCharge ();

    [DllImport("__Internal")]
    private static extern string _getPackageName ();

    public bool isAvilible (string urlSchemes) {
        // Only the Windows editor is guarded; on any other platform the native function is called,
        // so it has to be linked in.
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return false;
        }
        return _isAppInstalled(urlSchemes);
    }

    public string callFun (string funName, string args) {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            // In the editor this returns an empty string rather than null, so the result on this
            // path is never null.
            return "";
        }
        return _callFun(funName, args);
    }

    public void vibrate (int time) {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return;
        }
        _vibrate(time);
    }

    public void cancelVibrate () {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return;
        }
        // The native function's bool result is discarded, because the interface method returns
        // nothing.
        _cancelVibrate();
    }

    public void copy2Clipboard (string value) {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return;
        }
        _copy2Clipboard(value);
    }

    public string pasteByClipboard () {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return "";
        }
        return _pasteByClipboard();
    }

    public string getDeviceId () {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return "";
        }
        return _getDeviceId();
    }

    public string getChannel () {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return "";
        }
        return _getChannel();
    }

    public void jumpApp (string uri) {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return;
        }
        _jumpApp(uri);
    }

    public int getVersionCode () {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return 0;
        }
        return _getVersionCode();
    }

    public void wechatLogin (string appid, string universalLink) {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return;
        }
        // The SDK is registered synchronously first; login is not called directly but passed to
        // LuaCall.SchedulerCreate under the name "WeChatLoginDelay" with the arguments 0.5f, 1 and
        // 1.0f, so it runs when that scheduler invokes it.
        _registerWeChatSDK();
        LuaCall.SchedulerCreate("WeChatLoginDelay", 0.5f, 1, 1.0f, _wxLogin);
    }

    public void wechatPay (string userName, string path) {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return;
        }
        _wechatPay(userName, path);
    }

    public void wechatShare (string picturePath, int shareType) {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return;
        }
        _wechatShare(picturePath, shareType);
    }

    public void setSandpayPrivateKey (string key) {

    }

    public void sandpayWxmini (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId, string miniAppId) {

    }

    public void sandpayAli (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId) {

    }

    public int getBattery () {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return 0;
        }
        return _getBattery();
    }

    public int getBatteryCharge () {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return 0;
        }
        return _getBatteryCharge();
    }

    public int checkIsRunningInEmulator () {
        return 0;
    }

    public string getPackageName () {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            return "";
        }
        return _getPackageName();
    }
}
