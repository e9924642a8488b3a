using UnityEngine;

/// <summary>
/// Full-screen black overlay with one-second fades, controlled through static flags.
/// </summary>
public class L5ScreenFade : MonoBehaviour {

	// Fade alpha amount
	private float fAlpha;

	// Direction of fade
	static bool bFadeOut;
	static bool bFadeIn;
	
	void Start () {
		// Default is for a faded in display.
		fAlpha = 1f;
		bFadeOut = false;
		bFadeIn = true;
	}
	
	void Update () {
		// Check if the fade should be active.
		if (bFadeOut)
		{
			// Increase alpha, on unscaled time so that it also runs while paused.
			fAlpha += Time.unscaledDeltaTime;
			
			// termination condition.
			if ( fAlpha >= 1f)
			{
				// Full black immediately starts the fade-in, so every fade-out ends back at a
				// clear screen.
				fAlpha = 1f;
				bFadeOut = false;
				bFadeIn = true;
			}
			
			// Sets the color of the image.
			guiTexture.color = new Color(0f,0f,0f,fAlpha);
		}
		else if (bFadeIn)
		{
			// While the game is paused, the screen stays dark during a fade-in. A fade-out still
			// runs.
			if (L5GuiCountdown.GamePaused()) return;

			// Decrease alpha.
			fAlpha -= Time.deltaTime;
			
			// termination condition.
			if ( fAlpha <= 0.0f)
			{
				fAlpha = 0.0f;
				bFadeIn = false;
			}
			
			// Sets the color of the image.
			guiTexture.color = new Color(0f,0f,0f,fAlpha);
		}
	}
	
	public static void StartFadeOut()
	{
		bFadeOut = true;
	}
	
	public static void StartFadeIn()
	{
		bFadeIn = true;
	}
}
