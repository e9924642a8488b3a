using UnityEngine;

/// <summary>
/// Fades a full-screen texture in, waits for LXRotateLight to finish, then fades out and loads
/// scene 2.
/// </summary>
public class LXFade : MonoBehaviour 
{
	private float fAlpha;
	private bool bFadeIn;
	private static bool bFadeOut;
	
	// Use this for initialization
	void Start () 
	{
		// Grows the texture by one unit in x and y so it covers the screen.
		transform.localScale += new Vector3(1.0f, 1.0f, 0.0f);	
		
		// set alpha to max
		fAlpha = 1.0f;
		bFadeIn = true;
		bFadeOut = false;
		// A level's menu leaves the global time scale at 0.
		Time.timeScale = 1.0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape) == true ) 
		{
			Application.LoadLevel(2);
			return;
		}
		
		if( bFadeIn == true )
		{
			// Dividing by 4 makes each fade take about four seconds.
			fAlpha -= Time.deltaTime / 4.0f;
			
			if( fAlpha <= 0.0f )
			{
				// finished fading
				fAlpha = 0.0f;
				// Starting the light rotation here makes the fade-out wait until the fade-in has
				// ended.
				LXRotateLight.StartRotate();
				bFadeIn = false;
			}
			guiTexture.color = new Color(1.0f, 1.0f, 1.0f, fAlpha);
		}
		else if( bFadeOut == true )
		{
			fAlpha += Time.deltaTime / 4.0f;
			
			if( fAlpha >= 1.0f )
			{
				//finished fading
				fAlpha = 1.0f;
				Application.LoadLevel(2);
			}
			guiTexture.color = new Color(1.0f, 1.0f, 1.0f, fAlpha);
		}
	}
	
	static public void FadeOut()
	{
		bFadeOut = true;
	}
}
