/*
 * Records the player's pose on each unpaused frame into three static lists, so index i of the
 * positions, rotations and cumulative times together forms one sample. GuiCountdown flags
 * ResetPosition on timeout and hands the lists to CapsuleMove.SetRecording.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterRecorder : MonoBehaviour 
{
	static Vector3 v3StartLocation;
	static Quaternion qStartOrientation;
	static bool bReset;
	
	static List<Vector3> lLocations;
	static List<Quaternion> lOrientations;
	static List<float> lTimeMarker;
	float fElapsedTime;
	int stateindex;
		
	// Use this for initialization
	void Start () 
	{
		bReset = false;
		v3StartLocation = transform.position;
		qStartOrientation = transform.rotation;
		fElapsedTime = 0.0f;
		
		lLocations = new List<Vector3>();
		lOrientations = new List<Quaternion>();
		lTimeMarker= new List<float>();
		
		stateindex = 0;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		//if game is paused, do not run
		if( GuiCountdown.GamePaused() )
			return;
		
		// A reset frame adds no sample; it restores the start pose and empties all three lists
		// together.
		if( true == bReset )
		{
			transform.position = v3StartLocation;
			transform.rotation = qStartOrientation;
			fElapsedTime = 0.0f;
			bReset = false;
			
			//clear old recordings
			lLocations.Clear();
			lOrientations.Clear();
			lTimeMarker.Clear();
			stateindex = 0;
		}
		else
		{
			fElapsedTime += Time.deltaTime;
			
			lLocations.Add( transform.position );
			lOrientations.Add( transform.rotation );
			lTimeMarker.Add( fElapsedTime );
			
			stateindex++;
		}
	}
	
	static public void ResetPosition()
	{
		bReset = true;	
	}
	
	/// <summary>
	/// Returns the live list, so whoever holds it sees it cleared on the next reset.
	/// </summary>
	static public List<Vector3> GetPositions()
	{
		return lLocations;	
	}
	
	static public List<Quaternion> GetRotations()
	{
		return lOrientations;	
	}
	
	static public List<float> GetTimes()
	{
		return lTimeMarker;	
	}
}
