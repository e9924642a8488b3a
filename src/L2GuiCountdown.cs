/*
 * Runs the level's countdown and pause menu: Escape toggles the menu, which stops game time and
 * the mouse-look scripts, and the static GamePaused and IsLevelCompleted let other scripts follow
 * that state. When the timer reaches zero it resets the player, door, objects, crane and fire,
 * hands the player's recording to the replay, restarts the timer and puts the ball back, frozen.
 * Completing the level shows the menu with a Restart button in place of Resume.
 */
using UnityEngine;

public class L2GuiCountdown : MonoBehaviour 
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
		iLevel = 4;
		
		GameObject.Find("Ball").rigidbody.constraints = RigidbodyConstraints.FreezeAll;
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
				// A timer of -1 skips both countdown branches below, and ToggleCamera starts a
				// fade while the timer is negative.
				iTimer = -1;

				// The menu is hidden inside this branch, so this block runs on the first such
				// frame; setting the flag sends later frames into the paused branch.
				if (!bShowMenu)
				{
					ScreenFade.StartFadeOut();
					bShowMenu = true;
					ToggleCamera();
				}
			}
			
			if (iTimer > 0)
			{
				fElapsedTime += Time.deltaTime;
				// Example: a maximum of 30 with 12.7 seconds elapsed gives 18. At 30 seconds the
				// display shows 0, and the reset below runs on the next frame.
				iTimer = iTimerMax - Mathf.FloorToInt(fElapsedTime);
				this.guiText.text = "Time Until Room Destroyed By Fire: " + iTimer;
			}
			else if (iTimer == 0)
			{
				this.guiText.text = "TIMER EXPIRED.  RESET LEVEL.";
				L2CharacterRecorder.ResetPosition();
				L2DoorController.Reset();
				L2ScreenFade.StartFadeOut();
				L2ObjectReset.Reset();
				L2CraneReset.Reset();
				L2FireLight.Reset();
				
				L2CapsuleMove.SetRecording(L2CharacterRecorder.GetPositions(), L2CharacterRecorder.GetRotations(), L2CharacterRecorder.GetTimes());
				TimerReset();
				
				GameObject.Find("Ball").transform.rotation = Quaternion.identity;
				GameObject.Find("Ball").transform.position = new Vector3(-2, 22.09046f, -5.854707f);
				GameObject.Find("Ball").rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			}
		}
	}
	
	void OnGUI() 
	{
		if(bShowMenu) 
		{	
			// The box is 150 wide and centred across the screen; the buttons sit 30 pixels apart,
			// starting 60 below its top.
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
					// iLevel is 4, so Restart loads scene 4.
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
			L2ScreenFade.StartFadeOut();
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
	
	public static bool IsLevelCompleted()
	{
		return bLevelComplete;
	}
}
