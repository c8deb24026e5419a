/*
 * Relays string animation events to the animEventFun delegate, which must be assigned beforehand.
 */
using System;
using UnityEngine;

[DisallowMultipleComponent]
public class AnimEventListener : MonoBehaviour {
    public Action<string> animEventFun;

    private void onAnimEvent (string aniStr) {
        animEventFun(aniStr);
    }
}
