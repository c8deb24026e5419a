using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named schedulers for the Lua side, each a script on a GameObject of its own, so the engine's
/// frames drive it.
/// </summary>
public class LuaCall : MonoBehaviour {
    private static Dictionary<string, LuaCall> schedulers = new Dictionary<string, LuaCall>();
    private float interval;
    private int count;
    private float wait;
    private Action action;

    /// <summary>
    /// The interval comes before the count, the delay after it: IosPlatform's login waits 1 s and
    /// runs once. A scheduler created under a name in use replaces the old one.
    /// </summary>
    public static void SchedulerCreate (string name, float interval, int count, float delay, Action action) {
        if (schedulers.TryGetValue(name, out var old)) {
            old.count = 0;
            Destroy(old.gameObject);
        }
        var scheduler = new GameObject().AddComponent<LuaCall>();
        scheduler.interval = interval;
        scheduler.count = count;
        scheduler.wait = delay;
        scheduler.action = action;
        schedulers[name] = scheduler;
    }

    private void Update () {
        wait -= Time.deltaTime;
        if (count <= 0 || wait > 0) {
            return;
        }
        count--;
        wait += interval;
        action();
        if (count == 0) {
            Destroy(gameObject);
        }
    }
}
