using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Ghost figure that replays the previous failed attempt; when a new recording arrives it passes
/// its old one on to the red capsule.
/// </summary>
public class L5CapsuleMove : MonoBehaviour {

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
			// The three lists are indexed together, so a length mismatch stops playback instead of
			// causing an out-of-range index.
			if (lReplayTimeMarker.Count != lReplayPositions.Count || lReplayTimeMarker.Count != lReplayOrientations.Count)
			{
				Debug.LogError("DATA RECORDING CORRUPTED! CANNOT PLAY BACK.");
			}
			else
			{
				// Calculate elapsed time.
				fTimeElapsed += Time.deltaTime;

				// When elapsed time passes the last marker, the last sample is shown and the
				// capsule stays at its last pose.
				for (int i = 0; i < lReplayTimeMarker.Count; ++i)
				{
					// Skips every sample whose next time marker has already passed, so sample i is
					// the one whose interval contains the elapsed time. Example: markers 0.02,
					// 0.04, 0.06 and elapsed 0.05 stops at i = 1.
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
		//Hand the old recording on to the red capsule.
		if (bHaveRecording)
		{
			// The old lists go to the red capsule before they are replaced. That makes the red
			// ghost replay the attempt before last.
			L5RedCapsuleMove.SetRecording(lReplayPositions, lReplayOrientations, lReplayTimeMarker);
		}

		//Copy the current recording
		lReplayPositions = new List< Vector3 > (PosList);
		lReplayOrientations = new List< Quaternion > (RotList);
		lReplayTimeMarker = new List<float > (TimeList);

		bHaveRecording = true;
		fTimeElapsed = 0;
	}
}
