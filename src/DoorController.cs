/*
 * Slides the door along its local z axis under three static flags set by Open, Close and Reset,
 * and tracks its offset from the start in fMovedDistance.
 */
using UnityEngine;

public class DoorController : MonoBehaviour {

	static bool bOpening;
	static bool bClosing;
	static bool bReset;
	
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
		//if game is paused, do not run
		if( GuiCountdown.GamePaused() )
			return;		
		
		// Reset takes priority over opening or closing and undoes the whole offset in one step,
		// including any overshoot past 0 or fDoorWidth.
		if( true == bReset  )
		{
			bOpening = false;
			bClosing = false;
			transform.Translate( new Vector3(0.0f, 0.0f, -1.0f * fMovedDistance)  );
			fMovedDistance = 0.0f;
			bReset = false;
			
		}
		else if( true == bOpening )
		{
			// Moves 1 unit per second and stops on the first step that passes 2.0; for example,
			// 1.99 plus a 0.02 step ends at 2.01.
			float fMove = 1.0f * Time.deltaTime;
			transform.Translate( new Vector3(0.0f, 0.0f, fMove) );
			fMovedDistance += fMove;
			
			
			//limit door opening
			if( fMovedDistance > fDoorWidth )
				bOpening = false;
		}
		else if( true == bClosing )
		{
			float fMove = -1.0f * Time.deltaTime;
			transform.Translate( new Vector3(0.0f, 0.0f, fMove) );
			fMovedDistance += fMove;
			
			//limit door closing
			if( fMovedDistance < 0.0f )
				bClosing = false;
		}
	}
	
	static public void Open()
	{
		// Requests made while a reset is pending are dropped.
		if( true == bReset )
		   return;

        GameObject.Find("Door").audio.Play();

		bOpening = true;
		bClosing = false;
	}
	static public void Close()
	{
	
		if( true == bReset )
			return;
		
        GameObject.Find("Door").audio.Play();
		bOpening = false;
		bClosing = true;
	}
	
	
	static public void Reset()
	{
		bReset = true;	
	}
}
