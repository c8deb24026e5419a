/*
 * Eases this object toward the player while keeping the separation captured in Init; Update does
 * nothing until Init runs.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

    private Vector3 offset;//玩家与镜头的位置差
    private Transform _player;

    private bool _init;
    public void Init( Transform player ) {
        _player = player;
        offset = _player.position - transform.position;
        _init = true;
    }

    // Update is called once per frame
    //让镜头跟踪玩家
    private void Update () {
        if (!_init) {
            return;
        }
        // At 60 fps the factor is about 0.083, so that share of the remaining gap is closed each
        // frame.
        transform.position = Vector3.Lerp(transform.position, _player.position - offset, Time.deltaTime * 5);
    }
}
