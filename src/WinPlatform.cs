/*
 * Implements the platform interface for desktop and editor runs. The clipboard and device id come
 * from Unity, and the package name is fixed. Most other calls do nothing or return an empty
 * string, 0 or false; getVersionCode returns int.MaxValue.
 */
using UnityEngine;

public class WinPlatform : IPlatform {
    public void cancelVibrate () {

    }

    public string callFun (string funName, string args) {
        return "";
    }

    public void copy2Clipboard (string value) {
        // GUIUtility.systemCopyBuffer is the operating system clipboard, so copy and paste work
        // with other applications.
        GUIUtility.systemCopyBuffer = value;
    }

    public string pasteByClipboard () {
        return GUIUtility.systemCopyBuffer;
    }

    public void vibrate (int time) {
    }

    public string getDeviceId () {
        return SystemInfo.deviceUniqueIdentifier;
    }

    public string getChannel () {
        return "";
    }

    public bool isAvilible (string packageName) {
        return false;
    }

    public void jumpApp (string uri) {
    }

    public int getVersionCode () {
        // int.MaxValue is greater than or equal to any other int, so any version-code comparison
        // treats this as at least as high as any other version.
        return int.MaxValue;
    }

    public void wechatLogin (string appid, string universalLink) {
    }

    public void wechatPay (string userName, string path) {
    }

    public void wechatShare (string picturePath, int shareType) {
    }

    public void setSandpayPrivateKey (string key) {

    }

    public void sandpayWxmini (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId, string miniAppId) {

    }

    public void sandpayAli (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId) {

    }

    public int getBattery () {
        return 0;
    }

    public int getBatteryCharge () {
        return 0;
    }

    public int checkIsRunningInEmulator () {
        return 0;
    }

    public string getPackageName () {
        return "com.eltenor.game.xxzlw";
    }
}
