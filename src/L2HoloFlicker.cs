using UnityEngine;

/// <summary>
/// Makes a hologram flicker by picking a new alpha every third frame.
/// </summary>
public class L2HoloFlicker : MonoBehaviour 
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
		if (L2GuiCountdown.GamePaused()) return;
		
		iFrame++;
		if (iFrame == iFlashSpeed)
		{
			Color changeColor = renderer.material.color;
			// Random.Range with integers excludes the upper bound, so alpha ranges from 0.25 to
			// 0.74.
			changeColor.a = 0.01f*Random.Range(25,75);
			renderer.material.color = changeColor;
			iFrame = 0;
		}
	}
}
