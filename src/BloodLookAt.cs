/*
 * Each LateUpdate turns this object so its local -Z axis points at the camera, ignoring the
 * camera's X offset.
 */
using UnityEngine;

public class BloodLookAt : MonoBehaviour {
    public Camera lookCamera;

    // Use this for initialization
    private void Start () {
    }

    private void LateUpdate () {
        if (lookCamera) {
            //看向相机
            Vector3 vec = lookCamera.transform.position;
            // Copying its own X keeps the rotation about the X axis only.
            vec.x = transform.position.x;
            Vector3 normal = vec - transform.position;
            Quaternion rotation = Quaternion.identity;
            rotation.SetFromToRotation(Vector3.back, normal);
            transform.rotation = rotation;
        }
    }
}
