using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Replays a recorded run as a ghost; with no recording it is kept far below the level.
/// </summary>
public class L2RedCapsuleMove : MonoBehaviour 
{
	private static List<Vector3> lReplayPositions;
	private static List<Quaternion> lReplayOrientations;
	private static List<float> lReplayTimeMarker;
	private static bool bHaveRecording;
	private static float fTimeElapsed;
	
	private Vector3 vOffscreen;
	
	// Use this for initialization
	void Start () 
	{
		lReplayPositions = new List<Vector3>();
		lReplayOrientations = new List<Quaternion>();
		lReplayTimeMarker = new List<float>();
		bHaveRecording = false;
		fTimeElapsed = 0.0f;
		vOffscreen = new Vector3(0.0f, -1000.0f, 0.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (L2GuiCountdown.GamePaused()) return;
		
		if (bHaveRecording == false)
		{
			transform.position = vOffscreen;
		}
		else
		{	
			// The three lists must match in length index by index; otherwise nothing is played
			// back.
			if ((lReplayTimeMarker.Count != lReplayPositions.Count)
				|| (lReplayTimeMarker.Count != lReplayOrientations.Count))
			{
				Debug.LogError("DATA RECORDING CORRUPTED! CANNOT PLAY BACK.");
			}
			else
			{
				fTimeElapsed += Time.deltaTime;
				
				int i=0;
				// Finds the first sample whose next time marker is still ahead of the playback
				// clock. Past the last marker the last sample is shown and the ghost stays on its
				// final pose.
				while(i < lReplayTimeMarker.Count)
				{
					if ((i == lReplayTimeMarker.Count-1)
						|| (fTimeElapsed < lReplayTimeMarker[i])
						|| (fTimeElapsed < lReplayTimeMarker[i+1]))
					{
						transform.position = lReplayPositions[i];
						transform.rotation = lReplayOrientations[i];
						break;
					}
					else
					{
						i++;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Copies the lists so the recorder can clear its own lists without affecting playback.
	/// </summary>
	public static void SetRecording(List<Vector3> PosList, List<Quaternion> RotList, List<float> TimeList)
	{
		lReplayPositions = new List<Vector3>(PosList);
		lReplayOrientations = new List<Quaternion>(RotList);
		lReplayTimeMarker = new List<float>(TimeList);
		bHaveRecording = true;
		fTimeElapsed = 0.0f;
	}
}
