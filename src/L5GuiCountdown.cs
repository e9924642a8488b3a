/*
 * Runs the level's countdown and pause menu. Escape toggles the menu, which freezes time by
 * setting the time scale to zero; the other scripts check the menu state through GamePaused. When
 * the timer reaches zero, it resets the player, lifts, switches, water, door and exit, hands the
 * player's recording to the replay capsule and restarts the count. When the exit reports
 * completion, it shows the menu with a restart button.
 */
using UnityEngine;

public class L5GuiCountdown : MonoBehaviour
{
	int iTimer;
	public int iTimerMax = 30;
	int iLevel;
	float fElapsedTime;
	private float alphaFadeValue;
	Texture blackTexture;

	static bool bShowMenu;
	static bool bLevelComplete;

	void Start () {
		bLevelComplete = false;
		bShowMenu = false;
		TimerReset();
		iLevel = 5;	// Number must be changed per level.
	}
	
	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			bShowMenu = !bShowMenu;
			ToggleCamera();
		}

		if (bShowMenu)
		{
			// Returning early stops the timer while the menu is up, and GamePaused stops the other
			// scripts.
			Time.timeScale = 0;
			return;
		}
		else
		{
			Time.timeScale = 1;
		}

		if (bLevelComplete)
		{
			guiText.text = "Room escaped.";
			// A timer of -1 skips both timer branches below, so a completed level never counts
			// down or resets again. It also makes ToggleCamera start a fade-out.
			iTimer = -1;
			if (!bShowMenu)
			{
				L5ScreenFade.StartFadeOut();
				bShowMenu = true;
				ToggleCamera();
			}
		}

		if (iTimer > 0)
		{
			fElapsedTime += Time.deltaTime;
			// The shown count is whole seconds left: with iTimerMax 30 and 12.4 s elapsed, it
			// shows 18. It becomes exactly 0 once elapsed time reaches iTimerMax, and the next
			// frame takes the reset branch.
			iTimer = iTimerMax - Mathf.FloorToInt(fElapsedTime);
			guiText.text = "Time Until Room Flooded: " + iTimer;
		}
		else if (iTimer == 0)
		{
			guiText.text = "TIMER EXPIRED.  RESET LEVEL.";
			L5CharacterRecorder.ResetPosition();
			Term1LiftA.Reset();
			L5SwitchTrigger.Reset();
			L5RisingWater.Reset();
			L5DoorController.Reset();
			L5ExitTrigger.Reset();
			L5ScreenFade.StartFadeOut();
			// The recorder's lists are copied here, before its next Update acts on the reset flag
			// set above and clears them.
			L5CapsuleMove.SetRecording(L5CharacterRecorder.GetPositions(), L5CharacterRecorder.GetRotations(), L5CharacterRecorder.GetTimes());
			TimerReset();
		}
	}
	
	void OnGUI() {
		if (bShowMenu)
		{
			// The menu is 150 pixels wide and centred horizontally, and its buttons sit at
			// 30-pixel steps inside it.
			Rect rGUI_MainMenu = new Rect(Screen.width/2 - 75, 150, 150, 270);
			GUI.Box(rGUI_MainMenu, "ECHO Chamber\n\nMenu");
			if (GUI.Button (new Rect (rGUI_MainMenu.x + 20, rGUI_MainMenu.y + 60 , 110, 20), "Level 1")) 
			{
				Application.LoadLevel(1);
			}
			if (GUI.Button (new Rect (rGUI_MainMenu.x + 20, rGUI_MainMenu.y + 90 , 110, 20), "Level 2")) 
			{
				Application.LoadLevel(2);
			}
			if (GUI.Button (new Rect (rGUI_MainMenu.x + 20, rGUI_MainMenu.y + 120 , 110, 20), "Level 3")) 
			{
				Application.LoadLevel(3);
			}
			if (GUI.Button (new Rect (rGUI_MainMenu.x + 20, rGUI_MainMenu.y + 150, 110, 20), "Level 4")) 
			{
				Application.LoadLevel(4);
			}
			if (GUI.Button (new Rect (rGUI_MainMenu.x + 20, rGUI_MainMenu.y + 180 , 110, 20), "Level 5")) 
			{
				Application.LoadLevel(5);
			}
			if (bLevelComplete)
			{
				if (GUI.Button (new Rect (rGUI_MainMenu.x + 20, rGUI_MainMenu.y + 210 , 110, 20), "Restart")) 
				{
					Application.LoadLevel(iLevel);
				}
			}
			else
			{
				if (GUI.Button (new Rect (rGUI_MainMenu.x + 20, rGUI_MainMenu.y + 210 , 110, 20), "Resume")) 
				{
					bShowMenu = false;
					ToggleCamera();
				}
			}
			if (GUI.Button (new Rect (rGUI_MainMenu.x + 20, rGUI_MainMenu.y + 240 , 110, 20), "Quit")) 
			{
				Application.Quit();
			}
		}
	}

	private void TimerReset()
	{
		iTimer = iTimerMax;
		fElapsedTime = 0;
	}

	private void ToggleCamera()
	{
		GameObject oRig = GameObject.Find("PlayerController");
		GameObject oCamera = GameObject.Find("Main Camera");
		
		// Mouse look is turned off on both the rig and the camera while the menu shows, and turned
		// back on when it closes.
		MouseLook moRig = (MouseLook) oRig.GetComponent("MouseLook");
		MouseLook moCamera = (MouseLook) oCamera.GetComponent("MouseLook");
		moRig.enabled = !bShowMenu;
		moCamera.enabled = !bShowMenu;

		if (iTimer < 0) {
			L5ScreenFade.StartFadeOut ();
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
