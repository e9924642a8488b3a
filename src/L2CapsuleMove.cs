using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The L2 version of CapsuleMove; it uses L2GuiCountdown for pause and hands the old recording to
/// L2RedCapsuleMove.
/// </summary>
public class L2CapsuleMove : MonoBehaviour 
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
		// Hides the ghost at y = -1000 until there is a recording.
		vOffscreen = new Vector3( 0.0f, -1000.0f, 0.0f);
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		//if game is paused, do not run
		if( L2GuiCountdown.GamePaused() )
			return;

		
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
				
				// Shows sample i for the first marker i+1 not yet passed; past the last marker the
				// ghost keeps the last sample.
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
	
	
	//retrieves recording from L2CharacterRecorder.cs
	static public void SetRecording( List<Vector3> PosList, List<Quaternion> RotList, List<float> TimeList )
	{
		// The recording being played is handed on before it is replaced, so two past attempts stay
		// visible.
		if( bHaveRecording )
		{
			//1 more loop was being played
			L2RedCapsuleMove.SetRecording( lReplayPositions, lReplayOrientations, lReplayTimeMarker );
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
