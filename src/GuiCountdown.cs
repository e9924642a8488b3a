/*
 * Runs the level's countdown, pause menu and win check, and drives the timeout reset of the other
 * scripts through their static methods. Escape or a win sets bShowMenu, which GamePaused exposes
 * so other scripts skip their Update, and Time.timeScale becomes 0. The win comes from both screen
 * spotlights being green. At zero the timer resets the recorder, door, fade and objects, and it
 * passes the run to the replay ghost.
 */
using UnityEngine;

public class GuiCountdown : MonoBehaviour 
{
	public int iTimerMax = 15;
	
	private int iTimer;
	private int iLevel;

	private float fElapsedTime;
	private float alphaFadeValue;

	private Texture blackTexture;
	
	static private bool bShowMenu;
	static private bool bLevelCompleted;
	// Use this for initialization
	void Start () 
	{
		bShowMenu = false;
		TimerReset();
		iLevel = 2;
		bLevelCompleted = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		// The Escape toggle runs before the pause check, so the menu can also be closed while
		// paused, and ToggleCamera then sets mouse look to match the menu.
		if (Input.GetKeyDown (KeyCode.Escape) == true )
		{
			bShowMenu = !bShowMenu;
			ToggleCamera();
        }

		//if game is paused, do not run
		if( true == bShowMenu )
		{
			Time.timeScale = 0.0f;
			return;	
		}
		else
		{
			Time.timeScale = 1.0f;
		}
		
		//check for GAME WIN CONDITION:
		if( GameObject.Find("RScreenSpotlight").light.color == Color.green &&
			GameObject.Find("LScreenSpotlight").light.color == Color.green )
		{
			bLevelCompleted = true;
			guiText.text = "Self destruct aborted.";
			
			//abort monitors
			AbortMonitor("RightScreen");
			AbortMonitor("LeftScreen");
			
			//stop alarm
			StopAlarm();
			Time.timeScale = 0.0f;
			
			if( false == bShowMenu )
			{
				bShowMenu = true;
				ToggleCamera();
			}
		}
		else
		{
			//Run time counter
			if( iTimer > 0 )
			{
				fElapsedTime += Time.deltaTime;
			
				// Counts whole seconds left: with iTimerMax 15 and 3.7 s elapsed, FloorToInt gives
				// 3 and iTimer becomes 12. It reaches 0 at 15.0 s, and the next frame runs the
				// reset branch.
				iTimer = iTimerMax - Mathf.FloorToInt( fElapsedTime );
				guiText.text = "Time Until Self Destruct: "+iTimer;
			}
			else if( iTimer == 0 )
			{
				// The reset calls below only set flags that each script acts on in its own Update,
				// so SetRecording still copies this run's samples before the recorder clears them.
				guiText.text = "TIMER EXPIRED.  RESET LEVEL.";
				
				//Reset objects
				CharacterRecorder.ResetPosition();
				DoorController.Reset();
				ScreenFade.StartFadeOut();
				ObjectReset.Reset();
				
				//pass archived recordings:
				CapsuleMove.SetRecording( CharacterRecorder.GetPositions(), CharacterRecorder.GetRotations(), CharacterRecorder.GetTimes() );
				
				TimerReset();
			}
		}

	}
	
	void AbortMonitor( string sMonitor )
	{
		GameObject monitor = GameObject.Find( sMonitor );
		monitor.renderer.material.SetTexture( "_MainTex", (Texture)Resources.Load( "DestructGreen", typeof(Texture) ) );
	}
	
	void OnGUI()
	{
		if( bShowMenu )
		{
			Rect windowRect = new Rect( Screen.width/2-75, 150, 150, 270 );
			GUI.Box( windowRect, "ECHO Chamber\n\nMenu" );
			
			if( GUI.Button( new Rect(windowRect.x + 20, windowRect.y + 60, 110, 20), "Level 1") )
			{
				Application.LoadLevel(1);
			}
			
			if( GUI.Button( new Rect(windowRect.x + 20, windowRect.y + 90, 110, 20), "Level 2") )
			{
				Application.LoadLevel(2);	
			}
			
			if( GUI.Button( new Rect(windowRect.x + 20, windowRect.y + 120, 110, 20), "Level 3") )
			{
				Application.LoadLevel(3);	
			}
			
			if( GUI.Button( new Rect(windowRect.x + 20, windowRect.y + 150, 110, 20), "Level 4") )
			{
				Application.LoadLevel(4);
			}
			
			if( GUI.Button( new Rect(windowRect.x + 20, windowRect.y + 180, 110, 20), "Level 5") )
			{
				Application.LoadLevel(5);	
			}
			
			//only allow resume while the level is not completed
			if( true == bLevelCompleted )
			{
				// After a win, Resume is replaced by Restart, which loads scene iLevel, set to 2
				// in Start.
				if( GUI.Button( new Rect(windowRect.x + 20, windowRect.y + 210, 110, 20), "Restart") )
				{
					Application.LoadLevel( iLevel );
				}
			}
			else
			{
				if( GUI.Button( new Rect(windowRect.x + 20, windowRect.y + 210, 110, 20), "Resume") )
				{
					bShowMenu = false;
					ToggleCamera();
				}
			}
			
			if( GUI.Button( new Rect(windowRect.x + 20, windowRect.y + 240, 110, 20), "Quit" ))
			{
				Application.Quit();	
			}
		}
	}
	
	void TimerReset()
	{
		Time.timeScale = 1.0f;
		iTimer = iTimerMax;
		fElapsedTime = 0.0f;
	}
	
	void ToggleCamera()
	{
		// Mouse look on both the player and the camera is off while the menu shows, so the view
		// does not turn while the menu is up.
		MouseLook pc = (MouseLook)GameObject.Find("PlayerController").GetComponent("MouseLook");
		MouseLook cam = (MouseLook)GameObject.Find("Main Camera").GetComponent("MouseLook");

		pc.enabled = !bShowMenu;
		cam.enabled = !bShowMenu;
		
		if( iTimer < 0 )
			ScreenFade.StartFadeOut();
	}
	
	static public bool GamePaused()
	{
		return bShowMenu;
	}
	
	static public void StopAlarm()
	{
		GameObject ceiling = GameObject.Find("Ceiling");
		
		// A scene without a Ceiling object is skipped.
		if( ceiling != null )
        {
		    ceiling.audio.Stop();
        }
	}
}
