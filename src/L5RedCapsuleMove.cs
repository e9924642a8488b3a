/*
 * Replays an older recording: when L5CapsuleMove receives a new recording and already has one, it
 * passes its old one to this script. This capsule is parked far below the level until the first
 * hand-off. After that, it steps through the samples on game time, pauses with the menu and holds
 * the last pose once the recording ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class L5RedCapsuleMove : MonoBehaviour {
	
	// Recorded Location
	static List < Vector3 > lReplayPositions;
	static List < Quaternion > lReplayOrientations;
	static List<float> lReplayTimeMarker;
	static bool bHaveRecording;
	static float fTimeElapsed;
	Vector3 vOffscreen;
	
	void Start () {
		lReplayPositions = new List < Vector3 > ();
		lReplayOrientations = new List< Quaternion > ();
		lReplayTimeMarker = new List<float > ();
		bHaveRecording = false;
		fTimeElapsed = 0f;
		// The capsule is parked 100 units below the origin while it has nothing to replay.
		vOffscreen = new Vector3(0, -100, 0);
	}
	
	void Update () {
		if (L5GuiCountdown.GamePaused())
			return;

		if (!bHaveRecording)
		{
			transform.position = vOffscreen;
		}
		else
		{
			if (lReplayTimeMarker.Count != lReplayPositions.Count || lReplayTimeMarker.Count != lReplayOrientations.Count)
			{
				Debug.LogError("DATA RECORDING CORRUPTED! CANNOT PLAY BACK.");
			}
			else
			{
				// Calculate elapsed time.
				fTimeElapsed += Time.deltaTime;
				
				// Skips each sample whose next marker has also passed. Example: with markers 0.02,
				// 0.04 and 0.06 and 0.05 s elapsed, index 0 is skipped and index 1 is shown; with
				// 0.01 s elapsed, index 0 is shown.
				for (int i = 0; i < lReplayTimeMarker.Count; ++i)
				{
					// Sample i is the one whose interval holds the elapsed time. After the last
					// marker, the ghost holds its last pose.
					if (i < lReplayTimeMarker.Count - 1 && fTimeElapsed >= lReplayTimeMarker[i] && fTimeElapsed >= lReplayTimeMarker[i + 1])
					{
						continue;
					}
					else
					{
						transform.position = lReplayPositions[i];
						transform.rotation = lReplayOrientations[i];
						break;
					}
				}
			}
		}
	}
	
	public static void SetRecording (List< Vector3 > PosList, List< Quaternion > RotList, List<float> TimeList)
	{
		//Copy the current recording
		lReplayPositions = new List< Vector3 > (PosList);
		// The lists are built anew from the arguments, so clearing the sender's lists later leaves
		// this replay intact.
		lReplayOrientations = new List< Quaternion > (RotList);
		lReplayTimeMarker = new List<float > (TimeList);
		
		bHaveRecording = true;
		// Each new recording replays from its first sample.
		fTimeElapsed = 0;
	}
}
