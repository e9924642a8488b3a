using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Replays the attempt before last; CapsuleMove passes its old recording here.
/// </summary>
public class RedCapsuleMove : MonoBehaviour {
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
		
		if( false == bHaveRecording )
		{
			// Kept at y = -100, out of view, until it gets a recording.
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
				
				// Shows the first sample whose next marker has not yet been passed; after the last
				// marker the ghost keeps its last pose.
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
		//copy new recording data
		lReplayPositions = new List<Vector3>(PosList);
		lReplayOrientations = new List<Quaternion>(RotList);
		lReplayTimeMarker = new List<float>(TimeList);
		
		bHaveRecording = true;
		
		//RESET TIMER:
		fTimeElapsed = 0.0f;
	}
}
