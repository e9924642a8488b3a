using UnityEngine;

/// <summary>
/// Full-screen black overlay. Starts opaque and fades in, with a fade out that rises to full black
/// and then fades back in.
/// </summary>
public class L2ScreenFade : MonoBehaviour 
{
	private float fAlpha;
	private static bool bFadeOut;
	private static bool bFadeIn;
	
	// Use this for initialization
	void Start () 
	{
		fAlpha = 1.0f;
		bFadeOut = false;
		bFadeIn = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (bFadeOut)
		{
			// Alpha rises by one per second, paused or not, so a fade from clear takes one second.
			fAlpha += Time.unscaledDeltaTime;
			
			if (fAlpha >= 1.0f)
			{
				fAlpha = 1.0f;
				bFadeOut = false;
				bFadeIn = true;
			}
			
			guiTexture.color = new Color(0,0,0,fAlpha);
		}
		else if (bFadeIn)
		{
			// The fade in waits while paused; the fade out keeps running so the screen darkens
			// when the menu opens.
			if (L2GuiCountdown.GamePaused()) return;
			
			fAlpha -= Time.deltaTime;
			
			if (fAlpha <= 0.0f)
			{
				fAlpha = 0.0f;
				bFadeIn = false;
			}
			
			guiTexture.color = new Color(0,0,0,fAlpha);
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
