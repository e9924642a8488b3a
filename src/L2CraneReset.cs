using UnityEngine;

/// <summary>
/// Puts the crane back to its start and turns the claw release objects back on.
/// </summary>
public class L2CraneReset : MonoBehaviour 
{
	static Vector3 v3StartLocation;
	static Quaternion qStartOrientation;
	static bool bReset;
	// Found at the start, while still active: Find skips inactive objects.
	private GameObject goLClawRelease;
	private GameObject goRClawRelease;
	
	// Use this for initialization
	void Start () 
	{
		bReset = false;
		v3StartLocation = transform.position;
		qStartOrientation = transform.rotation;
		goLClawRelease = GameObject.Find("LClawRelease");
		goRClawRelease = GameObject.Find("RClawRelease");
	}
	
	// Update is called once per frame
	void Update () 
	{
		//if game is paused, do not run
		if( L2GuiCountdown.GamePaused() )
			return;
		
		
		if( true == bReset )
		{
			transform.position = v3StartLocation;
			transform.rotation = qStartOrientation;
			
			//Lock crate in
			goLClawRelease.SetActive(true);
			goRClawRelease.SetActive(true);
			
			bReset = false;
		}
	}
	
	static public void Reset()
	{
		bReset = true;	
	}
}
