using UnityEngine;

/// <summary>
/// Rotates the light once LXFade has faded in, then asks LXFade to fade out.
/// </summary>
public class LXRotateLight : MonoBehaviour 
{
	private float fStartXRot;
	private float fEndXRot;
	private static bool bStart;

	
	// Use this for initialization
	void Start () 
	{
		bStart = false;
		this.fStartXRot = 50.0f;
		this.fEndXRot = 36.0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( bStart == true )
		{
			// Stops rotating at 35 degrees; fEndXRot is only used to set the speed.
			if( this.gameObject.transform.rotation.eulerAngles.x > 35.0f )
			{
				// (36 - 50) turns it down 14 degrees per second, towards the end angle.
				this.gameObject.transform.Rotate( new Vector3(Time.deltaTime * (this.fEndXRot - this.fStartXRot), 0.0f, 0.0f) );
			}
			else
			{
				LXFade.FadeOut();
			}
		}
	}
	
	static public void StartRotate()
	{
		bStart = true;	
	}
}
