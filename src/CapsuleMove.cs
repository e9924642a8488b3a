using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Replays the most recent recorded attempt as a ghost, and hands the attempt before it to
/// RedCapsuleMove.
/// </summary>
public class CapsuleMove : MonoBehaviour 
{
	static List<Vector3> lReplayPositions;
	static List<Quaternion> lReplayOrientations;
	static List<float> lReplayTimeMarker;
	
	static bool bHaveRecording;
	static float fTimeElapsed;
	private Vector3 vOffscreen;
	
	// Use this for initialization
	void Start () 
	{
		lReplayPositions = new List<Vector3>();
		lReplayOrientations = new List<Quaternion>();
		lReplayTimeMarker = new List<float>();
		
		bHaveRecording = false;
		fTimeElapsed = 0.0f;
		vOffscreen = new Vector3( 0.0f, -100.0f, 0.0f);
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		//if game is paused, do not run
		if( GuiCountdown.GamePaused() )
			return;

		
		// Until a recording is set, the ghost is kept at y = -100, out of view.
		if( false == bHaveRecording )
		{
			transform.position = vOffscreen;
		}
		else
		{
			//Check for consistency in data
			if( lReplayTimeMarker.Count != lReplayPositions.Count ||
				lReplayTimeMarker.Count != lReplayOrientations.Count )
			{
				Debug.LogError("DATA RECORDING CORRUPTED! CANNOT PLAY BACK.");
			}
			else
			{
				fTimeElapsed += Time.deltaTime;
				
				// Finds the first i where the time has not yet passed marker i+1 and shows sample
				// i. With markers 0.1, 0.2, 0.3 and a time of 0.15, sample 0 is shown. After the
				// last marker the last sample is shown, so the ghost stays on its last pose.
				for( int i = 0; i < lReplayTimeMarker.Count; ++i )
				{
					//seek through time markers until we find at what point we are in the recording
					if( i < lReplayTimeMarker.Count - 1 && fTimeElapsed >= lReplayTimeMarker[i] && fTimeElapsed >= lReplayTimeMarker[i+1] )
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
	
	
	//retrieves recording from CharacterRecorder.cs
	static public void SetRecording( List<Vector3> PosList, List<Quaternion> RotList, List<float> TimeList )
	{
		// Moves the recording that was playing to the red ghost before replacing it, so two past
		// attempts keep playing.
		if( bHaveRecording )
		{
			//1 more loop was being played
			RedCapsuleMove.SetRecording( lReplayPositions, lReplayOrientations, lReplayTimeMarker );
		}
		
		//copy new recording data
		lReplayPositions = new List<Vector3>(PosList);
		lReplayOrientations = new List<Quaternion>(RotList);
		lReplayTimeMarker = new List<float>(TimeList);
		
		bHaveRecording = true;
		
		//RESET TIMER:
		fTimeElapsed = 0.0f;
	}
}
