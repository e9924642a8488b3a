using UnityEngine;

public class L2FireLight : MonoBehaviour 
{
	private static float fFireIntensity;
	
	// Use this for initialization
	void Start () 
	{
		fFireIntensity = 0.0f;
		light.intensity = fFireIntensity;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Intensity grows by one unit every 3.75 seconds, so after a 30 second countdown it
		// reaches 8.
		fFireIntensity += (Time.deltaTime/3.75f);
		light.intensity = fFireIntensity;
	}
	
	/// <summary>
	/// Only zeroes the value; the light picks it up on its next Update.
	/// </summary>
	public static void Reset()
	{
		fFireIntensity = 0.0f;
	}
}
