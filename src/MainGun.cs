/*
 * Each frame, tilts the object about its local X axis while the Up or Down arrow is held, at
 * turnSpeed degrees per second, and keeps the tilt between angle and 10 degrees.
 */
using UnityEngine;

[System.Serializable]
public class MainGun : MonoBehaviour
{
    public int turnSpeed;
    public int angle;
    public MainGun()
        {
        turnSpeed = 50;
        angle = -1;
        }
    virtual public void Update()
        {
        Vector3 angles = gameObject.transform.localEulerAngles;
        if (Input.GetKey(KeyCode.UpArrow))
            {
            angles.x -= turnSpeed * Time.deltaTime;
            }
        if (Input.GetKey(KeyCode.DownArrow))
            {
            angles.x += turnSpeed * Time.deltaTime;
            }
        // Euler angles read back as 0 to 360, so 350 becomes -10 here and the clamp works on
        // signed degrees.
        if (angles.x > 180)
            {
            angles.x -= 360;
            }
        if (angles.x > 10)
            {
            angles.x = 10;
            }
        else if (angles.x < angle)
            {
            angles.x = angle;
            }

        // A clamped -1 is stored as 359.
        if (angles.x < 0)
            {
            angles.x += 360;
            }
        gameObject.transform.localEulerAngles = angles;
        }
    virtual public void Main()
        {

        }
}
