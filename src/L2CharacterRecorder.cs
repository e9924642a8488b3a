/*
 * Appends the player's position, rotation and cumulative time to three static lists on each frame
 * that L2GuiCountdown does not report as paused, with one shared index per sample. ResetPosition
 * only raises a flag, and the getters hand out these same lists for replay.
 */
using UnityEngine;
using System.Collections.Generic;

public class L2CharacterRecorder : MonoBehaviour 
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
		if( L2GuiCountdown.GamePaused() )
			return;
		
		// On the reset frame the pose snaps back to where Start found it, and all three lists
		// empty together, which keeps their counts equal.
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
			
			// stateindex tracks how many samples the lists hold.
			stateindex++;
		}
	}
	
	static public void ResetPosition()
	{
		bReset = true;	
	}
	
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
