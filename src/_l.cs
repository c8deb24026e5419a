/*
 * Routes a log message through Unity's Debug.Log.
 */
using UnityEngine;

public static class _l {
    public static void l (string msg) {
        Debug.Log(msg);
    }
}
