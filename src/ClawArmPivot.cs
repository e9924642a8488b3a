using UnityEngine;

/// <summary>
/// Rotates a claw part up to RotationAmount degrees from its start angle, once OpenArm has been
/// called.
/// </summary>
public class ClawArmPivot : MonoBehaviour 
{
	public float RotationAmount = 45;
	public float RotationSpeed = 1;
	public bool IsPositiveRotation = true;
	
	public enum RotDir {RotateX, RotateZ};
	public RotDir RotationDirection;
	
	private float CurrentRotation;
	private float InitialRotation;
	private float AmountRotated;
	
	//Whether or not the user can open the claw arm
	private static bool DoOpenArm;
	
	// Use this for initialization
	void Start () 
	{		
		//Record the initial transform rotation:
		if (RotationDirection == RotDir.RotateX) {
			InitialRotation = this.transform.eulerAngles.x;
		}
		else {
			InitialRotation = this.transform.eulerAngles.z;
		}
		
		// Every claw part resets the shared flag when it starts.
		DoOpenArm = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (RotationDirection == RotDir.RotateX) {
			CurrentRotation = this.transform.eulerAngles.x;
		}
		else {
			CurrentRotation = this.transform.eulerAngles.z;
		}
		
		// DeltaAngle deals with wraparound, so going from 350 to 10 counts as 20 degrees.
		AmountRotated = Mathf.Abs(Mathf.DeltaAngle(CurrentRotation, InitialRotation));
		
		// Rotates a fixed amount each frame, not scaled by deltaTime, so the speed depends on
		// frame rate and the end can pass the limit by up to one step.
		if (AmountRotated < RotationAmount && DoOpenArm == true) {
			ApplyRotation(RotationSpeed);
		}
	}
	
	void ApplyRotation(float rot)
	{
		//Rotate the claw based on the indicated direction and polarity:
		if (RotationDirection == RotDir.RotateX) {
			if (IsPositiveRotation) {
				this.transform.Rotate(Vector3.right * rot);
			}
			else {
				this.transform.Rotate(Vector3.left * rot);
			}
		}
		
		if (RotationDirection == RotDir.RotateZ) {
			if (IsPositiveRotation) {
				this.transform.Rotate(Vector3.forward * rot);
			}
			else {
				this.transform.Rotate(Vector3.back * rot);
			}
		}
	}
	
	//Open the claw arm
	public static void OpenArm()
	{
		DoOpenArm = true;
	}
}
