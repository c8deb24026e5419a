// Stand-in for the Android device's Java class com.eltenor.base.PlatformUtil, which AndroidPlatform
// reaches through AndroidJavaClass. It holds a pretend device's state and prints each action it is
// asked to do. WeChat login and the payments are recorded and never complete.
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.eltenor.@base {
    public static class PlatformUtil {
        public static string clipboard = "";
        public static int vibrating;
        public static int battery = 76;
        public static int charging = 1;
        public static HashSet<string> installed = new HashSet<string> { "com.tencent.mm" };
        public static string channel = "standin";
        public static int versionCode = 1;
        public static string packageName = "com.eltenor.game.xxzlw";
        public static string deviceId = "android-standin-0001";
        public static Dictionary<string, string> properties = new Dictionary<string, string> { ["model"] = "StandIn", ["qemu"] = "0" };
        public static List<string> actions = new List<string>();

        private static void act (string name, params object[] args) {
            var action = $"{name}({string.Join(", ", args)})";
            actions.Add(action);
            Console.WriteLine("[android] " + action);
        }

        public static void copy2Clipboard (string value) {
            act("copy2Clipboard", value);
            clipboard = value;
        }

        public static string pasteByClipboard () {
            return clipboard;
        }

        public static void vibrate (int time) {
            act("vibrate", time);
            vibrating = time;
        }

        public static void cancelVibrate () {
            act("cancelVibrate");
            vibrating = 0;
        }

        public static string getDeviceId () {
            return deviceId;
        }

        public static string getChannel () {
            return channel;
        }

        public static int getVersionCode () {
            return versionCode;
        }

        public static string getPackageName () {
            return packageName;
        }

        public static bool isAvilible (string packageName) {
            return installed.Contains(packageName);
        }

        public static void jumpApp (string uri) {
            act("jumpApp", uri);
        }

        public static void wxLogin (string appid, string universalLink) {
            act("wxLogin", appid, universalLink);
        }

        public static void wechatPay (string userName, string path) {
            act("wechatPay", userName, path);
        }

        public static void wechatShare (string picturePath, int shareType) {
            act("wechatShare", picturePath, shareType);
        }

        public static void setSandpayPrivateKey (string key) {
            act("setSandpayPrivateKey", key);
        }

        public static void sandpayWxmini (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId, string miniAppId) {
            act("sandpayWxmini", orderNo, price, goodsName, notifyUrl, sandpayId, miniAppId);
        }

        public static void sandpayAli (string orderNo, string price, string goodsName, string notifyUrl, string sandpayId) {
            act("sandpayAli", orderNo, price, goodsName, notifyUrl, sandpayId);
        }

        public static int getBattery () {
            return battery;
        }

        public static int getBatteryCharge () {
            return charging;
        }

        public static string getSysPropertyInfo () {
            return string.Join(";", properties.Select(p => p.Key + "=" + p.Value));
        }

        public static int checkIsRunningInEmulator () {
            return properties["qemu"] == "1" ? 1 : 0;
        }

        /// <summary>
        /// One string in, one string out, for AndroidPlatform.callFun to reach by name.
        /// </summary>
        public static string getProperty (string key) {
            return properties.GetValueOrDefault(key, "");
        }
    }
}
