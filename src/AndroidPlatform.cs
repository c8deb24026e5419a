/*
 * Bridges the platform interface to static methods of one Java class through Unity's Java wrapper.
 * Each method names a Java method and passes its arguments straight through. The generic type
 * given to CallStatic must match what the Java method returns. The class handle is created once in
 * the constructor and shared by every call; no other state is kept. Only checkIsRunningInEmulator
 * does more than forward: it makes two Java calls and logs both results.
 */
using UnityEngine;

public class AndroidPlatform : IPlatform {
    private AndroidJavaClass jc;

    public AndroidPlatform () {
        // Every method below reuses this handle, so it must exist before any call is made.
        jc = new AndroidJavaClass("com.eltenor.base.PlatformUtil");
    }

    public string callFun (string funName, string args) {
        // Generic entry point: funName selects any static Java method on the class that takes one
        // string and returns a string.
        return jc.CallStatic<string>(funName, args);
    }

    public void cancelVibrate () {
        jc.CallStatic("cancelVibrate");
    }

    public void copy2Clipboard (string value) {
        jc.CallStatic("copy2Clipboard", value);
    }

    public string getDeviceId () {
        return jc.CallStatic<string>("getDeviceId");
    }

    public string pasteByClipboard () {
        return jc.CallStatic<string>("pasteByClipboard");
    }

    public void vibrate (int time) {
        jc.CallStatic("vibrate", time);
    }

    public string getChannel () {
        return jc.CallStatic<string>("getChannel");
    }

    public bool isAvilible (string packageName) {
        return jc.CallStatic<bool>("isAvilible", packageName);
    }

    public void jumpApp (string uri) {
        jc.CallStatic("jumpApp", uri);
    }

    public int getVersionCode () {
        return jc.CallStatic<int>("getVersionCode");
    }

    public void wechatLogin (string appid, string universalLink) {
        jc.CallStatic("wxLogin", appid, universalLink);
    }

    public void wechatPay (string userName, string path) {
        jc.CallStatic("wechatPay", userName, path);
    }

    public void wechatShare (string picturePath, int shareType) {
        jc.CallStatic("wechatShare", picturePath, shareType);
    }

    public void setSandpayPrivateKey (string key) {
        jc.CallStatic("setSandpayPrivateKey", key);
    }

    public void sandpayWxmini (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId, string miniAppId) {
        jc.CallStatic("sandpayWxmini", orderNo, price, goodsName, notifyUrl, sandpayId, miniAppId);
    }

    public void sandpayAli (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId) {
        jc.CallStatic("sandpayAli", orderNo, price, goodsName, notifyUrl, sandpayId);
    }

    public int getBattery () {
        return jc.CallStatic<int>("getBattery");
    }

    public int getBatteryCharge () {
        return jc.CallStatic<int>("getBatteryCharge");
    }

    public int checkIsRunningInEmulator () {
        // The property dump is fetched only so it can be logged beside the result; the returned
        // value comes from the second call alone.
        var prop = jc.CallStatic<string>("getSysPropertyInfo");
        var res = jc.CallStatic<int>("checkIsRunningInEmulator");
        _l.l($"getSysPropertyInfo:{prop}\r\n checkIsRunningInEmulator:{res}");
        return res;
    }

    public string getPackageName () {
        return jc.CallStatic<string>("getPackageName");
    }
}
