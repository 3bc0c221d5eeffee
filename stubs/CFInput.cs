// Stand-in for CFInput, the input class of the touch-control plug-in that the game uses. No on-screen
// controls are here, so each call hands on to UnityEngine.Input.
using UnityEngine;

public static class CFInput
{
	public static bool GetKey(KeyCode key)
	{
		return Input.GetKey(key);
	}

	public static float GetAxis(string axisName)
	{
		return Input.GetAxis(axisName);
	}

	public static bool GetButton(string buttonName)
	{
		return Input.GetButton(buttonName);
	}

	public static bool GetButtonDown(string buttonName)
	{
		return Input.GetButtonDown(buttonName);
	}
}
