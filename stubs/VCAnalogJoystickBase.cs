// Stand-in for the on-screen analog joystick asset, which can't be had here: a joystick is this
// component on a GameObject of the joystick's name, and the host sets its axes (touch input).
using System.Linq;
using UnityEngine;

public class VCAnalogJoystickBase : MonoBehaviour {
	public float AxisX;
	public float AxisY;

	/// <summary>
	/// The joystick known by that name, or null when there is none.
	/// </summary>
	public static VCAnalogJoystickBase GetInstance(string name) {
		return Engine.objects.Where(o => o.name == name).Select(o => o.GetComponent<VCAnalogJoystickBase>()).FirstOrDefault(joystick => joystick != null);
	}
}
