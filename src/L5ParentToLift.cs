/*
 * Unparents the player when it leaves this trigger, which ends its ride on a lift.
 */
using UnityEngine;

public class L5ParentToLift : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			other.gameObject.transform.parent = null;
		}
	}
}
