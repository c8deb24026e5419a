using UnityEngine;

public class AutoDestroy : MonoBehaviour {
    public float lifeTime = 1;
    private float activeTime;

    // Use this for initialization
    private void Start () {
        activeTime = 0;
    }

    // Update is called once per frame
    private void Update () {
        // Uses scaled time, so a timeScale of 0 pauses the countdown.
        activeTime += Time.deltaTime;
        // The comparison is strict, so the object is removed on the first frame after lifeTime has
        // passed.
        if (activeTime > lifeTime) {
            Object.Destroy(gameObject);
        }
    }
}
