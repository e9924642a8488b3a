/*
 * Keeps three door panels, A to C, each with a lamp object and a point light, and turns them green
 * or red on request. Once all three lamps are green at the same time, it activates the exit.
 * Switch triggers call TurnOn and TurnOff, and the countdown calls Reset, which takes effect on
 * the next Update.
 */
using UnityEngine;
using System.Collections.Generic;

public class L5DoorController : MonoBehaviour
{
	private static List < GameObject > DoorOpenLights;
	private static List < GameObject > DoorOpenPointLights;
	private static bool bReset;

	void Start ()
	{
		DoorOpenLights = new List<GameObject>();
		DoorOpenPointLights = new List<GameObject>();
		
		// List order must match GetIndex: index 0 is panel A, 1 is B and 2 is C, in both lists.
		DoorOpenLights.Add(GameObject.Find("DoorLightA"));
		DoorOpenLights.Add(GameObject.Find("DoorLightB"));
		DoorOpenLights.Add(GameObject.Find("DoorLightC"));
		
		DoorOpenPointLights.Add(GameObject.Find("DoorPointLightA"));
		DoorOpenPointLights.Add(GameObject.Find("DoorPointLightB"));
		DoorOpenPointLights.Add(GameObject.Find("DoorPointLightC"));

		bReset = false;
	}
	
	void Update()
	{
		if (bReset)
		{
			TurnOff("A");
			TurnOff("B");
			TurnOff("C");
			bReset = false;
		}

		// All three must be green in the same frame, and each switch turns its panel red again
		// after its hold delay, so the player must trigger all three within that window.
		if (
			DoorOpenLights [0].renderer.material.color == Color.green &&
		    DoorOpenLights [1].renderer.material.color == Color.green &&
		    DoorOpenLights [2].renderer.material.color == Color.green)
		{
			L5ExitTrigger.Activate();
		}
	}

	public static void TurnOn(string sPanelID)
	{
		DoorOpenLights[GetIndex(sPanelID)].renderer.material.color = Color.green;
		DoorOpenPointLights[GetIndex(sPanelID)].light.color = Color.green;
	}



	public static void TurnOff(string sPanelID)
	{
		DoorOpenLights[GetIndex(sPanelID)].renderer.material.color = Color.red;
		DoorOpenPointLights[GetIndex(sPanelID)].light.color = Color.red;
	}

	public static void Reset()
	{
		bReset = true;
	}

	/// <summary>
	/// Maps a panel letter to its slot in both light lists.
	/// </summary>
	private static int GetIndex(string sPanelID)
	{
		if (sPanelID == "A")
			return 0;
		if (sPanelID == "B")
			return 1;
		if (sPanelID == "C")
			return 2;

		return -1;
	}
}
