/*
 * Each frame turns cube about its Y axis from the "rotate" joystick's X axis, then sets turnSpeed
 * for the next frame: 65 within ±0.4, else 100.
 */
using UnityEngine;

public class RotationScript : MonoBehaviour {
    public GameObject cube;

    public int turnSpeed=70;
	// Use this for initialization
	void Start ()
    {
	}

    // Update is called once per frame
    void Update()
    {
        if (cube)
        {
            VCAnalogJoystickBase rotate =VCAnalogJoystickBase.GetInstance("rotate");
            
            if (rotate.AxisX != 0)
            {
                // For example, AxisX 0.8 at 60 fps with turnSpeed 100 turns about 1.33 degrees
                // this frame.
                cube.transform.Rotate(0, Time.deltaTime * rotate.AxisX * turnSpeed, 0);
                if (rotate.AxisX >= -0.4 && rotate.AxisX <= 0.4 )
                {
                    turnSpeed = 65;
                    Debug.Log(turnSpeed);
                }
                else if (rotate.AxisX < -0.4 || rotate.AxisX > 0.4)
                {
                    turnSpeed = 100;
                    Debug.Log(turnSpeed);
                }
            }

        }
	}
}
