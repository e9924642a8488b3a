/*
 * Records the object's position, rotation and elapsed time into static lists on every unpaused
 * frame. On ResetPosition, its next Update puts the object back at its starting pose and clears
 * the lists. The getters return these live lists, so a caller that keeps them sees them emptied
 * unless it copies them first.
 */
using UnityEngine;
using System.Collections.Generic;

public class L4CharacterRecorder : MonoBehaviour 
{
	private static Vector3 v3StartLocation;
	private static Quaternion qStartOrientation;
	private static bool bReset;
	private static List<Vector3> lLocations;
	private static List<Quaternion> lOrientations;
	private static List<float> lTimeMarker;
	private float fElapsedTime;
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
		lTimeMarker = new List<float>();
		stateindex = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (L4GuiCountdown.GamePaused()) return;
		
		if (bReset)
		{
			transform.position = v3StartLocation;
			transform.rotation = qStartOrientation;
			fElapsedTime = 0.0f;
			bReset = false;
			lLocations.Clear();
			lOrientations.Clear();
			lTimeMarker.Clear();
			stateindex = 0;
		}
		else
		{
			fElapsedTime += Time.deltaTime;
			
			lLocations.Add(transform.position);
          	lOrientations.Add(transform.rotation);
        	// The first marker is the first frame's delta time, not zero, and the frame that
        	// handles a reset records nothing.
        	lTimeMarker.Add(fElapsedTime);
			stateindex++;
		}
	}
	
	public static void ResetPosition()
	{
		bReset = true;
	}
	
	public static List<Vector3> GetPositions()
	{
		return lLocations;
	}
	
	public static List<Quaternion> GetRotations()
	{
		return lOrientations;
	}
	
	public static List<float> GetTimes()
	{
		return lTimeMarker;
	}
}
