/*
 * Slides a door along its local z axis: Open and Close set shared static flags that Update turns
 * into motion of one unit per second, and Reset moves it back by the distance it has moved so far.
 * Open and Close are ignored while a reset is waiting to run.
 */
using UnityEngine;

public class L2DoorController : MonoBehaviour
{
	/// <summary>
	/// The flags are static, so the static calls reach every instance, while the distance moved is
	/// kept per instance.
	/// </summary>
	private static bool bOpening;
	private static bool bClosing;
	private static bool bReset;
	private float fMovedDistance;
	private float fDoorWidth = 2.0f;
	
	// Use this for initialization
	void Start () 
	{
		bOpening = false;
		bClosing = false;
		bReset = false;
		fMovedDistance = 0.0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (L2GuiCountdown.GamePaused()) return;
		
		if (bReset)
		{
			bOpening = false;
			bClosing = false;
			transform.Translate(new Vector3(0.0f, 0.0f, (-1.0f*fMovedDistance)));
			fMovedDistance = 0.0f;
			bReset = false;
		}
		else if (bOpening)
		{
			float shift = (1.0f)*Time.deltaTime;
			transform.Translate(new Vector3(0.0f, 0.0f, shift));
			fMovedDistance += shift;
			// The door stops once the distance passes 2. At 60 frames a second each shift is about
			// 0.0167, so opening takes about 120 frames and can overshoot by one frame's shift.
			if (fMovedDistance > fDoorWidth)
			{
				bOpening = false;
			}
		}
		else if (bClosing)
		{
			float shift = (-1.0f)*Time.deltaTime;
			transform.Translate(new Vector3(0.0f, 0.0f, shift));
			fMovedDistance += shift;
			if (fMovedDistance < 0.0f)
			{
				bClosing = false;
			}
		}
	}
	
	public static void Open()
	{
		if (bReset == false)
		{
			GameObject.Find("Door").audio.Play();
			bOpening = true;
			bClosing = false;
		}
	}
	
	public static void Close()
	{
		if (bReset == false)
		{
			GameObject.Find("Door").audio.Play();
			bOpening = false;
			bClosing = true;
		}
	}
	
	public static void Reset()
	{
		bReset = true;
	}
}
