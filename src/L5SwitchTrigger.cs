/*
 * Drives three lever switches, A to C, each as a state machine kept in static fields, so the three
 * trigger objects share one store. Entering an off trigger arms it. The next Update raises the
 * lever, lights the display green and turns on the matching door panel. After MaxDelay seconds,
 * the door panel turns off and the display shows yellow. The lever then lowers over another
 * MaxDelay before the switch returns to red and off. Each trigger object picks its panel by its
 * own name.
 */
using UnityEngine;

public class L5SwitchTrigger : MonoBehaviour {

	/// <summary>
	/// SWITCH_OFF has no case in the step method, so an idle switch waits for OnTriggerEnter.
	/// </summary>
	enum SwitchState
	{
		SWITCH_OFF,
		SWITCH_TURN_ON,
		SWITCH_ON,
		SWITCH_TURN_OFF,
		SWITCH_COOLDOWN,
		BAD_STATE,
	}

	// Delays between switch triggers
	float MaxDelay = 3.0f;
	/// <summary>
	/// These are per-panel countdowns. ReduceDelayExpired uses each one for both the on hold and
	/// the cooldown and reloads it to MaxDelay each time it runs out.
	/// </summary>
	static float DelayRemainingA = 0f;
	static float DelayRemainingB = 0f;
	static float DelayRemainingC = 0f;

	// State    
	static SwitchState oStateA = SwitchState.SWITCH_OFF;
	static SwitchState oStateB = SwitchState.SWITCH_OFF;
	static SwitchState oStateC = SwitchState.SWITCH_OFF;
	/// <summary>
	/// Whichever instance updates first clears this flag, and that instance restores all three
	/// panels at once.
	/// </summary>
	static bool bReset;
	
	void Start () {
		bReset = false;
		DelayRemainingA = MaxDelay;
		DelayRemainingB = MaxDelay;
		DelayRemainingC = MaxDelay;
		oStateA = SwitchState.SWITCH_OFF;
		oStateB = SwitchState.SWITCH_OFF;
		oStateC = SwitchState.SWITCH_OFF;
	}
	
	void Update () {
		if (bReset)
		{
			DelayRemainingA = MaxDelay;
			DelayRemainingB = MaxDelay;
			DelayRemainingC = MaxDelay;
			GameObject.Find("DisplayA").renderer.material.color = Color.red;
			GameObject.Find("DisplayB").renderer.material.color = Color.red;
			GameObject.Find("DisplayC").renderer.material.color = Color.red;
			GameObject.Find("DLightA").light.color = Color.red;
			GameObject.Find("DLightB").light.color = Color.red;
			GameObject.Find("DLightC").light.color = Color.red;
			// Lever home positions are fixed world coordinates. Turning on raises a lever by 0.5,
			// and the cooldown lowers it by about the same total.
			GameObject.Find("LeverA").transform.position = new Vector3(4.00f, 6.80f, -11.95f);
			GameObject.Find("LeverB").transform.position = new Vector3(-10.00f, 6.80f, 11.9124f);
			GameObject.Find("LeverC").transform.position = new Vector3(10.00f, 6.80f, 11.9124f);
			oStateA = SwitchState.SWITCH_OFF;
			oStateB = SwitchState.SWITCH_OFF;
			oStateC = SwitchState.SWITCH_OFF;
			bReset = false;
		}

		// Each instance passes its own panel's state by value, and the step method writes changes
		// back through SetState.
		if (this.gameObject.name == "TriggerA")
		{
			Update(GetLever("A"), GetDisplay("A"), GetLight("A"), oStateA, DelayRemainingA, "A"); 
		}
		else if (this.gameObject.name == "TriggerB")
		{
			Update(GetLever("B"), GetDisplay("B"), GetLight("B"), oStateB, DelayRemainingB, "B"); 
		}
		else if (this.gameObject.name == "TriggerC")
		{
			Update(GetLever("C"), GetDisplay("C"), GetLight("C"), oStateC, DelayRemainingC, "C"); 
		}
	}

	/// <summary>
	/// Takes one step per frame: TURN_ON and TURN_OFF act once and move on, while ON and COOLDOWN
	/// count down the panel's delay.
	/// </summary>
	private void Update(GameObject goLever, GameObject goDisplay, GameObject goLight, SwitchState eState, float fDelay, string sPanelID)
	{
		switch(eState)
		{
			case SwitchState.SWITCH_TURN_ON:
				goLever.transform.Translate (new Vector3(0f, 0.5f, 0));
				goDisplay.renderer.material.color = Color.green;
				goLight.light.color = Color.green;
				SetState(sPanelID, SwitchState.SWITCH_ON);
				L5DoorController.TurnOn(sPanelID);
				break;
			case SwitchState.SWITCH_ON:
				if (ReduceDelayExpired(sPanelID))
					SetState(sPanelID, SwitchState.SWITCH_TURN_OFF);
				break;
			case SwitchState.SWITCH_TURN_OFF:
				L5DoorController.TurnOff(sPanelID);
				goDisplay.renderer.material.color = Color.yellow;
				goLight.light.color = Color.yellow;
				SetState(sPanelID, SwitchState.SWITCH_COOLDOWN);
				break;
			case SwitchState.SWITCH_COOLDOWN:
				// Lowers the lever by 0.5 spread over MaxDelay seconds: with MaxDelay 3 and a 0.02
				// s frame, that is about 0.0033 per frame.
				goLever.transform.Translate (new Vector3(0f, -0.5f * Time.deltaTime/MaxDelay, 0));
				if (ReduceDelayExpired(sPanelID))
				{
					goDisplay.renderer.material.color = Color.red;
					goLight.light.color = Color.red;
					SetState(sPanelID, SwitchState.SWITCH_OFF);
				}
				break;
		}
	}

	/// <summary>
	/// Subtracts this frame's time from the panel's delay and returns true once it reaches zero,
	/// with the delay already reloaded for the next phase. An unknown panel returns false.
	/// </summary>
	private bool ReduceDelayExpired(string sPanelID)
	{
		if (sPanelID == "A")
		{
			DelayRemainingA -= Time.deltaTime;
			if (DelayRemainingA <= 0f)
			{
				DelayRemainingA = MaxDelay;
				return true;
			}
		}
		else if (sPanelID == "B")
		{
			DelayRemainingB -= Time.deltaTime;
			if (DelayRemainingB <= 0f)
			{
				DelayRemainingB = MaxDelay;
				return true;
			}
		}
		else if (sPanelID == "C")
		{
			DelayRemainingC -= Time.deltaTime;
			if (DelayRemainingC <= 0f)
			{
				DelayRemainingC = MaxDelay;
				return true;
			}
		}
		return false;
	}

	private GameObject GetLever(string sPanelID)
	{
		return GameObject.Find("Lever" + sPanelID);
	}

	private GameObject GetDisplay(string sPanelID)
	{
		return GameObject.Find("Display" + sPanelID);
	}

	private GameObject GetLight(string sPanelID)
	{
		return GameObject.Find("DLight" + sPanelID);
	}

	private void SetState(string sPanelID, SwitchState newState)
	{
		if (sPanelID == "A")
		{
			oStateA = newState;
		}
		else if (sPanelID == "B")
		{
			oStateB = newState;
		}
		else if (sPanelID == "C")
		{
			oStateC = newState;
		}
	}

	/// <summary>
	/// Any collider arms the switch, but only from SWITCH_OFF, so touching it during the hold or
	/// the cooldown does nothing.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if ((this.gameObject.name == "TriggerA") && (oStateA == SwitchState.SWITCH_OFF))
		{
			oStateA = SwitchState.SWITCH_TURN_ON;
		}
		else if ((this.gameObject.name == "TriggerB") && (oStateB == SwitchState.SWITCH_OFF))
		{
			oStateB = SwitchState.SWITCH_TURN_ON;
		}
		else if ((this.gameObject.name == "TriggerC") && (oStateC == SwitchState.SWITCH_OFF))
		{
			oStateC = SwitchState.SWITCH_TURN_ON;
		}
	}

	public static void Reset()
	{
		bReset = true;
	}
}
