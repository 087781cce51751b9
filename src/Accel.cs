using UnityEngine;

/// <summary>
/// Turns its object, the camera rig, by the device's tilt while enabled.
/// </summary>
public class Accel : MonoBehaviour
{
    //Settings
    public float speed = 10.0f;

    void Update()
    {
        //Calculations
        // speed is in degrees per second for a tilt of 1 g.
        transform.Rotate(new Vector3(-Input.acceleration.y, Input.acceleration.x, 0) * Time.deltaTime * speed);
    }
}
