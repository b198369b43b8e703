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
        Vector3 a = gameObject.transform.localEulerAngles;
        if (Input.GetKey(KeyCode.UpArrow))
            {
            a.x -= turnSpeed * Time.deltaTime;
            }
        if (Input.GetKey(KeyCode.DownArrow))
            {
            a.x += turnSpeed * Time.deltaTime;
            }
        // localEulerAngles reads 0 to 360, so values above 180 become negative (355 to -5) and the
        // clamp can compare signed tilt.
        if (a.x > 180)
            {
            a.x -= 360;
            }
        // Keeps tilt between angle and 10 degrees.
        if (a.x > 10)
            {
            a.x = 10;
            }
        else if (a.x < angle)
            {
            a.x = angle;
            }

        if (a.x < 0)
            {
            a.x += 360;
            }
        gameObject.transform.localEulerAngles = a;
        }
    virtual public void Main()
        {

        }
}
