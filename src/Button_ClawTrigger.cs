using UnityEngine;

/// <summary>
/// Opens the claw and frees the ball's motion, apart from z, when something enters the trigger.
/// </summary>
public class Button_ClawTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		//Unlock the end of the claw component:
		ClawArmPivot.OpenArm();
		
		//Unlock the required ball:
		GameObject red_sphere_prefab = GameObject.Find("Ball");
		// Setting this replaces all the earlier constraints, so only z position stays frozen.
		red_sphere_prefab.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ;
		
		gameObject.audio.Play();
	}
}
