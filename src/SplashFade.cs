using UnityEngine;

/// <summary>
/// Fades a white texture from opaque to clear over four seconds, then loads scene 1; Escape skips
/// the fade.
/// </summary>
public class SplashFade : MonoBehaviour 
{

	private float fAlpha;
	
	// Use this for initialization
	void Start () 
	{
		transform.localScale += new Vector3(1.0f, 1.0f, 0.0f);	
		
		// set alpha to max
		fAlpha = 1.0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape) == true ) 
		{
			Application.LoadLevel(1);
			return;
		}
		
		fAlpha -= Time.deltaTime / 4.0f;
		
		if( fAlpha <= 0.0f )
		{
			// finished fading
			fAlpha = 0.0f;
			Application.LoadLevel( 1 );
		}
		
		guiTexture.color = new Color(1.0f, 1.0f, 1.0f, fAlpha);
	}
}
