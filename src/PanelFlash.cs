using UnityEngine;

/// <summary>
/// Every sixth unpaused frame, turns the light to 2 or 0. Random.Range(0, 6) gives 0 to 5, so the
/// light is on about one time in six.
/// </summary>
public class PanelFlash : MonoBehaviour {

	private int iFrame;
	private int iFlashSpeed = 6;
	private float fMaxIntensity = 2.0f;
	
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
			if( Random.Range( 0, 6 ) == 4 )
			{
				light.intensity = fMaxIntensity;
			}
			else
			{
				light.intensity = 0.0f;
			}
			
			iFrame = 0;
		}
	}
}
