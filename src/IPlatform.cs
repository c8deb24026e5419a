/// <summary>
/// What every platform offers the Lua side; PlatformUtil forwards each call to one of them.
/// </summary>
public interface IPlatform {
    /// <summary>
    /// Generic by-name call with one string in and one string out.
    /// </summary>
    string callFun (string funName, string args);
    void cancelVibrate ();
    void copy2Clipboard (string value);
    string pasteByClipboard ();
    void vibrate (int time);
    string getDeviceId ();
    string getChannel ();
    /// <summary>
    /// Takes a package name or a URL scheme, depending on the platform.
    /// </summary>
    bool isAvilible (string packageName);
    void jumpApp (string uri);
    /// <summary>
    /// The desktop platform is expected to return int.MaxValue.
    /// </summary>
    int getVersionCode ();
    void wechatLogin (string appid, string universalLink);
    void wechatPay (string userName, string path);
    void wechatShare (string picturePath, int shareType);
    void setSandpayPrivateKey (string key);
    void sandpayWxmini (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId, string miniAppId);
    void sandpayAli (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId);
    int getBattery ();
    int getBatteryCharge ();
    /// <summary>
    /// Returns an int, not a bool; the tests expect 1 when the device reports an emulator.
    /// </summary>
    int checkIsRunningInEmulator ();
    string getPackageName ();
}
