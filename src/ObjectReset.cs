using UnityEngine;

/// <summary>
/// Puts an object back where it started when the countdown runs out.
/// </summary>
public class ObjectReset : MonoBehaviour 
{
	/// <summary>
	/// The start state is static, so if more than one object has this script, the last one to start
	/// sets it for all.
	/// </summary>
	static Vector3 v3StartLocation;
	static Quaternion qStartOrientation;
	static bool bReset;
	
	// Use this for initialization
	void Start () 
	{
		bReset = false;
		v3StartLocation = transform.position;
		qStartOrientation = transform.rotation;
	}
	
	// Update is called once per frame
	void Update () 
	{
		//if game is paused, do not run
		if( GuiCountdown.GamePaused() )
			return;
		
		
		if( true == bReset )
		{
			transform.position = v3StartLocation;
			transform.rotation = qStartOrientation;
			bReset = false;
		}
	}
	
	static public void Reset()
	{
		bReset = true;	
	}
}
