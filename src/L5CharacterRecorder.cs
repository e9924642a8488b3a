/*
 * Records the player's pose every unpaused frame into three parallel static lists: position,
 * rotation and time since the last reset. A reset request moves the player back to its starting
 * pose and clears the lists. When the timer expires, the countdown sets the reset flag and then
 * copies these lists for the replay capsule in the same frame, so they are copied before this
 * script's next Update clears them.
 */
using UnityEngine;
using System.Collections.Generic;

public class L5CharacterRecorder : MonoBehaviour {

	// Starting Location
	static Vector3 v3StartLocation;
	static Quaternion qStartOrientation;

	//Reset the recording
	static bool bReset;

	// Recorded Location
	static private List <Vector3> lLocations;
	static private List <Quaternion> lOrientations;
	static private List<float> lTimeMarker;
	float fElapsedTime;

	int stateindex;

	/// <summary>
	/// The start pose is captured once here, so every reset returns the player to where it stood
	/// when the scene began.
	/// </summary>
	void Start () {
		bReset = false;
		v3StartLocation = transform.position;
		qStartOrientation = transform.rotation;
		fElapsedTime = 0f;
		lLocations = new List<Vector3>();
		lOrientations = new List<Quaternion>();
		lTimeMarker = new List<float>();
		stateindex = 0;
	}
	
	void Update () {
		if (L5GuiCountdown.GamePaused())
			return;

		// The reset frame records nothing, so the first sample of the next run is taken one frame
		// after the player is moved back.
		if (bReset)
		{
			transform.position = v3StartLocation;
			transform.rotation = qStartOrientation;
			fElapsedTime = 0f;
			bReset = false;
			lLocations.Clear();
			lOrientations.Clear();
			lTimeMarker.Clear();
			stateindex = 0;
		}
		else
		{
			// Time is added before the sample is stored, so the first marker after a reset is one
			// frame's delta rather than zero.
			fElapsedTime += Time.deltaTime;
			lLocations.Add(transform.position);
			lOrientations.Add(transform.rotation);
			lTimeMarker.Add(fElapsedTime);
			stateindex++;
		}
	}

	public static void ResetPosition()
	{
		bReset = true;
	}

	public static List<Vector3> GetPositions()
	{
		return lLocations;
	}

	public static List <Quaternion> GetRotations()
	{
		return lOrientations;
	}

	public static List < float > GetTimes()
	{
		return lTimeMarker;
	}
}
