using UnityEngine;

/// <summary>
/// Hologram flicker: a new alpha is picked every third unpaused frame.
/// </summary>
public class L4HoloFlicker : MonoBehaviour 
{
	private int iFrame;
	private int iFlashSpeed = 3;
	
	// Use this for initialization
	void Start () 
	{
		iFrame = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (L4GuiCountdown.GamePaused()) return;
		
		iFrame++;
		if (iFrame == iFlashSpeed)
		{
			Color changeColor = renderer.material.color;
			// The integer Random.Range excludes 75, so alpha lies between 0.25 and 0.74.
			changeColor.a = 0.01f*Random.Range(25,75);
			renderer.material.color = changeColor;
			iFrame = 0;
		}
	}
}
