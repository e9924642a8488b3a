using UnityEngine;

/// <summary>
/// Draws a full-screen black overlay whose alpha ramps over one second each way; the flags are
/// static so other scripts can trigger fades without a reference.
/// </summary>
public class L4ScreenFade : MonoBehaviour {

	// Fade alpha amount
	private float fAlpha;

	// Direction of fade
	static bool bFadeOut;
	static bool bFadeIn;

	
	void Start () {
		// Default is for a faded in display.
		fAlpha = 1.0f;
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
			if ( fAlpha >= 1.0f)
			{
				// Reaching full black immediately starts the fade-in, so a fade-out is always
				// followed by a return to a clear screen.
				fAlpha = 1.0f;
				bFadeOut = false;
				bFadeIn = true;
			}

			// Sets the color of the image.
			guiTexture.color = new Color(0f,0f,0f,fAlpha);
		}
		else if (bFadeIn)
		{
			// The fade-in pauses while the menu is open, but a fade-out never does.
			if (L4GuiCountdown.GamePaused()) return;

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
