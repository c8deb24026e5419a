/* Stand-in for the iPhone's native code that IosPlatform imports from "__Internal". It holds a
 * pretend device's state and prints each call, flushed, so the order shows. WeChat login and pay
 * are recorded and never complete. Returned strings are malloc'ed: the runtime frees them. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char *clipboard;
static int vibrating;
static int battery = 64;
static int charging = 0;
static const char *schemes[] = { "weixin://", "alipay://" };
static const char *channel = "appstore";
static int versionCode = 1;
static const char *packageName = "com.eltenor.game.xxzlw";
static const char *deviceId = "ios-standin-0001";

#define CALL(...) (printf("[ios] " __VA_ARGS__), printf("\n"), fflush(stdout))

int _isAppInstalled(const char *urlSchemes) {
    CALL("_isAppInstalled(%s)", urlSchemes);
    for (size_t i = 0; i < sizeof schemes / sizeof *schemes; i++)
        if (strcmp(schemes[i], urlSchemes) == 0)
            return 1;
    return 0;
}

void _vibrate(int time) {
    CALL("_vibrate(%d)", time);
    vibrating = time;
}

int _cancelVibrate(void) {
    CALL("_cancelVibrate()");
    vibrating = 0;
    return 1;
}

int _copy2Clipboard(const char *value) {
    CALL("_copy2Clipboard(%s)", value);
    free(clipboard);
    clipboard = strdup(value);
    return 1;
}

char *_pasteByClipboard(void) {
    CALL("_pasteByClipboard()");
    return strdup(clipboard ? clipboard : "");
}

char *_getDeviceId(void) {
    CALL("_getDeviceId()");
    return strdup(deviceId);
}

char *_getChannel(void) {
    CALL("_getChannel()");
    return strdup(channel);
}

char *_getPackageName(void) {
    CALL("_getPackageName()");
    return strdup(packageName);
}

/* Answers the named string getters; any other name gives "". */
char *_callFun(const char *funName, const char *args) {
    CALL("_callFun(%s, %s)", funName, args);
    if (strcmp(funName, "getDeviceId") == 0)
        return _getDeviceId();
    if (strcmp(funName, "getChannel") == 0)
        return _getChannel();
    if (strcmp(funName, "getPackageName") == 0)
        return _getPackageName();
    return strdup("");
}

void _jumpApp(const char *uri) {
    CALL("_jumpApp(%s)", uri);
}

int _getVersionCode(void) {
    CALL("_getVersionCode()");
    return versionCode;
}

void _registerWeChatSDK(void) {
    CALL("_registerWeChatSDK()");
}

void _wxLogin(void) {
    CALL("_wxLogin()");
}

void _wechatPay(const char *userName, const char *path) {
    CALL("_wechatPay(%s, %s)", userName, path);
}

void _wechatShare(const char *picturePath, int shareType) {
    CALL("_wechatShare(%s, %d)", picturePath, shareType);
}

int _getBattery(void) {
    CALL("_getBattery()");
    return battery;
}

int _getBatteryCharge(void) {
    CALL("_getBatteryCharge()");
    return charging;
}
