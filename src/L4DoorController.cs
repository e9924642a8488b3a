/*
 * Opens a shared door by a third of a unit for each of six conditions: three buttons held by
 * PlayerController, BluePlayerECHO and RedPlayerECHO, and three hall triggers, each crossed by one
 * of them. Every trigger object carries this script and writes its own static flag. Only the white
 * button's copy moves the door toward the height those flags give, at a third of a unit per
 * second. Reset clears all the flags, moves the door back to height 2 and restores the hall light
 * colours.
 */
using UnityEngine;

public class L4DoorController : MonoBehaviour 
{
	private static bool bWhiteButtonOn;
	private static bool bBlueButtonOn;
	private static bool bRedButtonOn;
	/// <summary>
	/// Hall flags are set on entry and never cleared on exit, so they latch until Reset; button
	/// flags follow whether the body is present.
	/// </summary>
	private static bool bWhiteHallOn;
	private static bool bBlueHallOn;
	private static bool bRedHallOn;
	private static bool bReset;
	
	// Use this for initialization
	void Start () 
	{
		bWhiteButtonOn = false;
		bBlueButtonOn = false; 
		bRedButtonOn = false;
		bWhiteHallOn = false;
		bBlueHallOn = false;
		bRedHallOn = false;
		bReset = false;
	}

	// Update is called once per frame
	void Update () 
	{
		// The script sits on all six buttons and hall triggers; only the white button's copy moves
		// the shared door, so it moves once a frame.
		if (gameObject.name != "WhiteButton")
			return;

		GameObject door = GameObject.Find("Door");
		
		if (bReset)
		{
			// Translate moves the door by the gap between its height and 2 in one step, so the
			// door closes at once rather than sliding.
			door.transform.Translate(0.0f, 2.0f - door.transform.position.y, 0.0f);
			bWhiteButtonOn = false;
			bBlueButtonOn = false; 
			bRedButtonOn = false;
			bWhiteHallOn = false;
			bBlueHallOn = false;
			bRedHallOn = false;
			
			GameObject.Find("WhiteHallLight").light.color = Color.white;
			GameObject.Find("BlueHallLight").light.color = Color.blue;
			GameObject.Find("RedHallLight").light.color = Color.red;
			
			bReset = false;
		}

		// The target height is recomputed every frame from the flags; with all six active it is
		// 2 - 6*0.33333, about 0.0.
		float fClosedHeight = 2.0f;
		float fOpenHeight = 0.0f;
		
		if (bWhiteButtonOn)
		{
			fOpenHeight += 0.33333f;
		}
		
		if (bBlueButtonOn)
		{
			fOpenHeight += 0.33333f;
		}
		
		if (bRedButtonOn)
		{
			fOpenHeight += 0.33333f;
		}
		
		if (bWhiteHallOn)
		{
			fOpenHeight += 0.33333f;
		}
		
		if (bBlueHallOn)
		{
			fOpenHeight += 0.33333f;
		}
		
		if (bRedHallOn)
		{
			fOpenHeight += 0.33333f;
		}
			
		// Movement stops once the door is within 0.1 of its target. Example: two flags give a
		// target of 1.33334, so a door at 2 slides down about 0.67 in roughly 2 seconds.
		if (Mathf.Abs((fClosedHeight-fOpenHeight) - door.transform.position.y) > 0.1)
		{
			if (door.transform.position.y < (fClosedHeight-fOpenHeight))
			{
				door.transform.Translate(new Vector3(0.0f, 1.0f*Time.deltaTime/3.0f, 0.0f));
			}
			else if (door.transform.position.y > (fClosedHeight-fOpenHeight))
			{
				door.transform.Translate(new Vector3(0.0f, -1.0f*Time.deltaTime/3.0f, 0.0f));
			}
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Each branch needs both the right trigger object and the right body, so a body on another
		// colour's button does nothing.
		if ((gameObject.name == "WhiteButton") && (other.name == "PlayerController"))
		{
			bWhiteButtonOn = true;
			gameObject.audio.Play();
		}
		
		if ((gameObject.name == "BlueButton") && (other.name == "BluePlayerECHO"))
		{
			bBlueButtonOn = true;
			gameObject.audio.Play();
		}
		
		if ((gameObject.name == "RedButton") && (other.name == "RedPlayerECHO"))
		{
			bRedButtonOn = true;
			gameObject.audio.Play();
		}

		if ((gameObject.name == "WhiteHallTrigger") && (other.name == "PlayerController"))
		{
			GameObject.Find("WhiteHallLight").light.color = Color.green;
			bWhiteHallOn = true;
		}
		
		if ((gameObject.name == "BlueHallTrigger") && (other.name == "BluePlayerECHO"))
		{
			GameObject.Find("BlueHallLight").light.color = Color.green;
			bBlueHallOn = true;
		}
		
		if ((gameObject.name == "RedHallTrigger") && (other.name == "RedPlayerECHO"))
		{
			GameObject.Find("RedHallLight").light.color = Color.green;
			bRedHallOn = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if ((gameObject.name == "WhiteButton") && (other.name == "PlayerController"))
		{
			bWhiteButtonOn = false;
		}
		
		if ((gameObject.name == "BlueButton") && (other.name == "BluePlayerECHO"))
		{
			bBlueButtonOn = false;
		}
		
		if ((gameObject.name == "RedButton") && (other.name == "RedPlayerECHO"))
		{
			bRedButtonOn = false;
		}
	}
	
	public static void Reset()
	{
		bReset = true;
	}
}
