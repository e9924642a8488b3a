/*
 * Replays a recorded run by moving the object to the stored pose that matches a clock, which
 * starts at zero with each new recording. Until the first recording arrives, the object is held
 * far below the scene. Each new recording passes the one it replaces on to L4RedCapsuleMove.
 */
using UnityEngine;
using System.Collections.Generic;

public class L4CapsuleMove : MonoBehaviour 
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
			// On a count mismatch the pose is left where it is.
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
		// The old lists are handed on before they are replaced, so the second ghost shows the run
		// before last. The lists are copied because the recorder clears its own lists on reset.
		if (bHaveRecording) L4RedCapsuleMove.SetRecording(lReplayPositions, lReplayOrientations, lReplayTimeMarker);
		lReplayPositions = new List<Vector3>(PosList);
		lReplayOrientations = new List<Quaternion>(RotList);
		lReplayTimeMarker = new List<float>(TimeList);
		bHaveRecording = true;
		fTimeElapsed = 0.0f;
	}
}
