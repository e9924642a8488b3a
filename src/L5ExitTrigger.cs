/*
 * Swings the door hinge open toward 114 degrees once activated. It reports level completion when
 * the player enters this trigger while the exit is active.
 */
using UnityEngine;

public class L5ExitTrigger : MonoBehaviour {

	static bool bExitActive;
	static bool bReset;

	void Start () {
		bExitActive = false;
		bReset = false;
	}
	
	void Update () {
		if (bReset)
		{
			GameObject.Find("Hinge").transform.rotation = Quaternion.identity;
			bReset = false;
			bExitActive = false;
		}

		if (bExitActive)
		{
			// The hinge turns 20 degrees per second until its y angle reaches 114.
			if (GameObject.Find("Hinge").transform.eulerAngles.y < 114)
			{
				GameObject.Find("Hinge").transform.Rotate(new Vector3(0f, 20f * Time.deltaTime, 0f));
			}
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (bExitActive && other.tag == "Player") 
		{
			L5GuiCountdown.LevelCompleted();
		}
	}

	public static void Activate()
	{
		bExitActive = true;
	}

	public static void Reset()
	{
		bReset = true;
	}
}
