/*
 * Stores the object's pose at Start in static fields and, one unpaused frame after Reset is
 * called, snaps the object back to that pose. The pose and the flag are shared by every instance.
 */
using UnityEngine;

public class L2ObjectReset : MonoBehaviour 
{
	private static Vector3 v3StartLocation;
	private static Quaternion qStartOrientation;
	private static bool bReset;
	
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
		if (L2GuiCountdown.GamePaused()) return;
		
		if (bReset)
		{
			transform.position = v3StartLocation;
			transform.rotation = qStartOrientation;
			bReset = false;
		}
	}
	
	public static void Reset()
	{
		bReset = true;
	}
}
