using UnityEngine;

/// <summary>
/// Every third unpaused frame, sets the material alpha to a random value between 0.25 and 0.74.
/// </summary>
public class HoloFlicker : MonoBehaviour {

	private int iFrame;
	private int iFlashSpeed = 3;
	
	// Use this for initialization
	void Start () {
		iFrame = 0;
	}
	
	// Update is called once per frame
	void Update () {
		//if game is paused, do not run
		if( GuiCountdown.GamePaused() )
			return;
		
		
		iFrame++;
		if( iFrame == iFlashSpeed )
		{
			Color lightValue = renderer.material.color;
			// Random.Range with ints excludes the upper bound, so the value is 25 to 74.
			lightValue.a = 0.01f * Random.Range( 25, 75 );
			renderer.material.color = lightValue;
			iFrame = 0;
		}
	}
}
