/*
 * Runs this level's countdown and pause menu: Escape toggles a menu that stops game time and the
 * mouse-look scripts, and GamePaused lets the other level scripts skip their updates while the
 * menu shows. When the timer reaches zero it resets the player recorder and the door, fades the
 * screen, hands the recording to the replay capsule and restarts the timer. Reaching the exit
 * shows the menu with Restart in place of Resume.
 */
using UnityEngine;

public class L4GuiCountdown : MonoBehaviour 
{
	private int iTimer;
	public int iTimerMax = 30;
	private int iLevel;
	private float fElapsedTime;
	private float alphaFadeValue;
	
	private Texture blackTexture;
	private static bool bShowMenu;
	private static bool bLevelComplete;
	
	// Use this for initialization
	void Start () 
	{
		bLevelComplete = false;
		bShowMenu = false;
		TimerReset();
		iLevel = 3;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			bShowMenu = !bShowMenu;
			ToggleCamera();
		}
		
		if (bShowMenu) 
		{
			Time.timeScale = 0.0f;
		}
		else
		{
			Time.timeScale = 1.0f;
			
			if (bLevelComplete)
			{
				this.guiText.text = "Room escaped.";
				// A timer of -1 halts the countdown for good and makes every later ToggleCamera
				// call start a fade.
				iTimer = -1;

				if (!bShowMenu)
				{
					L4ScreenFade.StartFadeOut();
					bShowMenu = true;
					ToggleCamera();
				}
			}
			
			if (iTimer > 0)
			{
				fElapsedTime += Time.deltaTime;
				// Example: a maximum of 30 with 29.2 seconds elapsed gives 1. At 30 seconds the
				// display reads 0, and the reset runs a frame later.
				iTimer = iTimerMax - Mathf.FloorToInt(fElapsedTime);
				this.guiText.text = "Time Until Explosive Decompression: " + iTimer;
			}
			else if (iTimer == 0)
			{
				this.guiText.text = "TIMER EXPIRED.  RESET LEVEL.";
				L4CharacterRecorder.ResetPosition();
				L4DoorController.Reset();
				L4ScreenFade.StartFadeOut();
				// The recorder only flags its reset here and clears its lists on its own next
				// Update, so the lists passed on still hold the run just ended; SetRecording
				// copies them.
				L4CapsuleMove.SetRecording(L4CharacterRecorder.GetPositions(), L4CharacterRecorder.GetRotations(), L4CharacterRecorder.GetTimes());
				TimerReset();
			}
		}
	}
	
	void OnGUI() 
	{
		if(bShowMenu) 
		{	
			Rect r = new Rect(Screen.width/2-75, 150, 150, 270);
			GUI.Box(r, "ECHO Chamber\n\nMenu");
			
			if(GUI.Button(new Rect(r.x + 20, r.y + 60, 110, 20), "Level 1"))
			{
				Application.LoadLevel(1);
			}
			
			if(GUI.Button(new Rect(r.x + 20, r.y + 90, 110, 20), "Level 2"))
			{
				Application.LoadLevel(2);
			}
			
			if(GUI.Button(new Rect(r.x + 20, r.y + 120, 110, 20), "Level 3"))
			{
				Application.LoadLevel(3);
			}
			
			if(GUI.Button(new Rect(r.x + 20, r.y + 150, 110, 20), "Level 4"))
			{
				Application.LoadLevel(4);
			}
			
			if(GUI.Button(new Rect(r.x + 20, r.y + 180, 110, 20), "Level 5"))
			{
				Application.LoadLevel(5);
			}
			
			if (bLevelComplete)
			{
				if(GUI.Button(new Rect(r.x + 20, r.y + 210, 110, 20), "Restart"))
				{
					// iLevel is 3, so Restart loads scene 3.
					Application.LoadLevel(iLevel);
				}
			}
			else
			{
				if(GUI.Button(new Rect(r.x + 20, r.y + 210, 110, 20), "Resume"))
				{
					bShowMenu = false;
					ToggleCamera();
				}
			}
			
			if(GUI.Button(new Rect(r.x + 20, r.y + 240, 110, 20), "Quit"))
			{
				Application.Quit();
			}
		}
	}
	
	void TimerReset()
	{
		iTimer = iTimerMax;
		fElapsedTime = 0.0f;
	}
	
	void ToggleCamera()
	{
		MouseLook pc = (MouseLook) GameObject.Find("PlayerController").GetComponent("MouseLook");
		MouseLook cam = (MouseLook) GameObject.Find("Main Camera").GetComponent("MouseLook");
		
		if(bShowMenu)
		{
			pc.enabled = false;
			cam.enabled = false;
		}
		else
		{
			pc.enabled = true;
			cam.enabled = true;
		}
		
		if (iTimer < 0)
		{
			L4ScreenFade.StartFadeOut();
		}
	}
	
	public static bool GamePaused()
	{
		return bShowMenu;
	}
	
	public static void LevelCompleted()
	{
		bLevelComplete = true;
	}
}
