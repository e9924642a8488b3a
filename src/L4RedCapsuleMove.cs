/*
 * Replays the run before last: L4CapsuleMove passes it the recording that it is about to replace,
 * so this object stays 100 units below the origin until L4CapsuleMove receives its second
 * recording. Each frame it advances its own clock and shows the first sample whose next marker is
 * still ahead, holding the last pose once the run is over.
 */
using UnityEngine;
using System.Collections.Generic;

public class L4RedCapsuleMove : MonoBehaviour 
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
		vOffscreen = new Vector3(0.0f, -100.0f, 0.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (L4GuiCountdown.GamePaused()) return;
		
		if (bHaveRecording == false)
		{
			transform.position = vOffscreen;
		}
		else
		{	
			if ((lReplayTimeMarker.Count != lReplayPositions.Count)
				|| (lReplayTimeMarker.Count != lReplayOrientations.Count))
			{
				Debug.LogError("DATA RECORDING CORRUPTED! CANNOT PLAY BACK.");
			}
			else
			{
				fTimeElapsed += Time.deltaTime;
				
				int i=0;
				while(i < lReplayTimeMarker.Count)
				{
					// Example: markers of 0.016, 0.033 and 0.05 with a clock of 0.04 skip sample 0
					// and show sample 1. With empty lists the loop does nothing and the pose is
					// left unchanged.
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
	
	public static void SetRecording(List<Vector3> PosList, List<Quaternion> RotList, List<float> TimeList)
	{
		lReplayPositions = new List<Vector3>(PosList);
		lReplayOrientations = new List<Quaternion>(RotList);
		lReplayTimeMarker = new List<float>(TimeList);
		bHaveRecording = true;
		fTimeElapsed = 0.0f;
	}
}
