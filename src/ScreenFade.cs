using UnityEngine;

/// <summary>
/// Drives a black overlay: fading out makes it opaque, then it fades back in on its own over one
/// second each way.
/// </summary>
public class ScreenFade : MonoBehaviour {

	private float fAlpha;
	static bool bFadeOut;
	
	static bool bFadeIn;
	
	// Use this for initialization
	void Start () {
		fAlpha = 1.0f;
		bFadeOut = false;
		bFadeIn = true;
	}
	
	// Update is called once per frame
	void Update () {
		// The fade-out ignores pause and runs on unscaled time, so it still runs while the menu is
		// open.
		if( bFadeOut )
		{
			fAlpha += Time.unscaledDeltaTime;
			
			if( fAlpha >= 1.0f )
			{
				fAlpha = 1.0f;
				bFadeOut = false;
				// When the fade-out ends, the fade-in starts automatically.
				bFadeIn = true;
			}
			
			guiTexture.color = new Color(0.0f, 0.0f, 0.0f, fAlpha);
		}
		else if ( bFadeIn )
		{
			//if game is paused, do not run
			if( GuiCountdown.GamePaused() )
				return;
			
			fAlpha -= Time.deltaTime;
			
			if( fAlpha <= 0.0f )
			{
				fAlpha = 0.0f;
				bFadeIn = false;
			}
			
			guiTexture.color = new Color(0.0f, 0.0f, 0.0f, fAlpha);
		}
	}
	
	static public void StartFadeOut()
	{
		bFadeOut = true;
	}

	static public void StartFadeIn()
	{
		bFadeIn = true;
	}
}
