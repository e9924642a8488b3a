/*
 * Runs lift A and the pair B and C, which move together, from two terminal triggers that share
 * static state. Only the active terminal responds: entering it plays its sound and parents the
 * entering object to its lift. After MAX_DELAY seconds, the lift rises a little over 6 units at 1
 * unit per second. ToggleActiveTerminal swaps the live terminal and updates the monitors and the
 * indicator light. Reset lowers the lifts by the distance they moved and makes A active again.
 */
using UnityEngine;

public class Term1LiftA : MonoBehaviour {

	static bool bAMoving;
	static bool bBMoving;
	static bool bReset;
	/// <summary>
	/// These are the distances moved so far. A reset moves each lift down by exactly this amount,
	/// so a partial rise is undone as well.
	/// </summary>
	static float fAMovedDistance;
	static float fBMovedDistance;
	static float fADelay;
	static float fBDelay;
	static bool bAInDelay;
	static bool bBInDelay;
	static bool bActiveLiftIsA;

	float MAX_DELAY = 4.0f;

	void Start () {
		fAMovedDistance = 0;
		fBMovedDistance = 0;
		bAMoving = false;
		bBMoving = false;
		fADelay = MAX_DELAY;
		fBDelay = MAX_DELAY;
		bAInDelay = false;
		bBInDelay = false;
		bActiveLiftIsA = true;
	}
	
	void Update () {
		// The script sits on both terminal triggers; only Term1Trigger's copy runs the shared
		// delays and lifts, so they advance once a frame.
		if (this.gameObject.name != "Term1Trigger")
			return;

		if (bReset)
		{
			bAMoving = false;
			bBMoving = false;

			GameObject.Find("LiftA").transform.Translate(new Vector3(0, -1 * fAMovedDistance, 0));
			GameObject.Find("LiftB").transform.Translate(new Vector3(0, -1 * fBMovedDistance, 0));
			// LiftC is lowered by B's distance because it always moves together with LiftB.
			GameObject.Find("LiftC").transform.Translate(new Vector3(0, -1 * fBMovedDistance, 0));
			fAMovedDistance = 0;
			fBMovedDistance = 0;
			fADelay = MAX_DELAY;
			fBDelay = MAX_DELAY;
			bAInDelay = false;
			bBInDelay = false;
			bReset = false;

			// Going through ToggleActiveTerminal restores A as active and also puts the monitors
			// and the indicator light back.
			if (!bActiveLiftIsA)
				ToggleActiveTerminal();
		}

		if (bAInDelay)
		{
			fADelay -= Time.deltaTime;
			if (fADelay <= 0f)
			{
				bAMoving = true;
				bAInDelay = false;
			}
		}

		if (bBInDelay)
		{
			fBDelay -= Time.deltaTime;
			if (fBDelay <= 0f)
			{
				bBMoving = true;
				bBInDelay = false;
			}
		}

		if (bAMoving)
		{
			float fAMoveAmt = 1f * Time.deltaTime;
			GameObject.Find("LiftA").transform.Translate(new Vector3(0, fAMoveAmt, 0));
			fAMovedDistance += fAMoveAmt;

			// The lift stops on the first frame past 6, so it can overshoot by one step: with 0.02
			// s frames it ends near 6.02.
			if (fAMovedDistance > 6f)
			{
				bAMoving = false;
			}
		}
		
		if (bBMoving)
		{
			float fBMoveAmt = 1f * Time.deltaTime;
			GameObject.Find("LiftB").transform.Translate(new Vector3(0, fBMoveAmt, 0));
			GameObject.Find("LiftC").transform.Translate(new Vector3(0, fBMoveAmt, 0));
			fBMovedDistance += fBMoveAmt;
			
			if (fBMovedDistance > 6f)
			{
				bBMoving = false;
			}
		}

	}

	public static void Reset()
	{
		bReset = true;
	}

	/// <summary>
	/// The entering object is parented to the lift so it rides up with it, and L5ParentToLift
	/// clears the parent when it leaves.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (this.gameObject.name == "Term1Trigger" && bActiveLiftIsA)
		{
			this.gameObject.audio.Play();
			bAInDelay = true;
			other.gameObject.transform.parent = GameObject.Find("LiftA").transform;
		}
		else if (this.gameObject.name == "Term2Trigger" && !bActiveLiftIsA)
		{
			this.gameObject.audio.Play();
			bBInDelay = true;
			other.gameObject.transform.parent = GameObject.Find("LiftB").transform;
		}
	}

	public static void ToggleActiveTerminal()
	{
		bActiveLiftIsA = !bActiveLiftIsA;
		// The indicator light moves 2.75 down when A becomes active and 2.75 up when B does, so
		// two toggles return it to where it started.
		int iDirection = 1;

		if (bActiveLiftIsA)
		{
			iDirection = -1;
			GameObject.Find("Monitor1").renderer.material.SetTexture("_MainTex", (Texture) Resources.Load("LiftGreen", typeof(Texture)));
			GameObject.Find("Monitor2").renderer.material.SetTexture("_MainTex", (Texture) Resources.Load("LiftRed", typeof(Texture)));
		}
		else
		{
			GameObject.Find("Monitor1").renderer.material.SetTexture("_MainTex", (Texture) Resources.Load("LiftRed", typeof(Texture)));
			GameObject.Find("Monitor2").renderer.material.SetTexture("_MainTex", (Texture) Resources.Load("LiftGreen", typeof(Texture)));
		}
		GameObject.Find("ActiveTerminalLight").transform.Translate( new Vector3(0, 2.75f * iDirection, 0) );
	}

}
