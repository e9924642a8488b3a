using UnityEngine;

/// <summary>
/// Makes the light intensity go up and down between 0.5 and 3 at one unit per second, so one full
/// cycle takes 5 seconds.
/// </summary>
public class LightPulsing : MonoBehaviour {

	private float fCurBright;
	private bool bBrightening;
	private float fMaxBright = 3.0f;
	private float fMinBright = 0.5f;
	
	// Use this for initialization
	void Start () {
		fCurBright = fMinBright;
		bBrightening = true;
	}
	
	// Update is called once per frame
	void Update () {
		//if game is paused, do not run
		if( GuiCountdown.GamePaused() )
			return;
		
		
		if( bBrightening == true )
		{
			fCurBright += Time.deltaTime;
			
			if( fCurBright >= fMaxBright )
			{
				// Clamps to the limit, so any overshoot from a long frame is lost.
				fCurBright = fMaxBright;
				bBrightening = false;
			}
			
			light.intensity = fCurBright;
		}
		else
		{
			fCurBright -= Time.deltaTime;
			
			if( fCurBright <= fMinBright )
			{
				fCurBright = fMinBright;
				bBrightening = true;
			}
			
			light.intensity = fCurBright;
		}
	}
}
