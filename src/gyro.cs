/*
 * Exposes device tilt each frame as gyropower, read from the accelerometer's x axis rather than
 * the gyroscope.
 */
using UnityEngine;

public class gyro : MonoBehaviour
{
    public float gyropower;

    private void Start()
    {

        Input.gyro.enabled = true;

    }

    void Update()
    {

        gyropower = Input.acceleration.x;

    }

}
