// Stand-in for the on-screen joystick asset: an EasyJoystick whose stick position the host sets.
// Each frame while the stick is off centre it raises On_JoystickMove; once when the stick comes back,
// On_JoystickMoveEnd.
using UnityEngine;

public class MovingJoystick
{
	public string joystickName;
	public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour
{
	public static event System.Action<MovingJoystick> On_JoystickMove;
	public static event System.Action<MovingJoystick> On_JoystickMoveEnd;

	public string joystickName;
	/// <summary>Where the host holds the stick, each axis from -1 to 1.</summary>
	public Vector2 stickPosition;
	bool moving;

	void Update()
	{
		MovingJoystick move = new MovingJoystick { joystickName = joystickName, joystickAxis = stickPosition };
		if (stickPosition.x != 0f || stickPosition.y != 0f)
		{
			moving = true;
			if (On_JoystickMove != null) On_JoystickMove(move);
		}
		else if (moving)
		{
			moving = false;
			if (On_JoystickMoveEnd != null) On_JoystickMoveEnd(move);
		}
	}
}
