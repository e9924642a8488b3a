/*
 * Every third unpaused frame, sets the object's material alpha to a random value from 0.25 to
 * 0.74.
 */
using UnityEngine;

public class L5HoloFlicker : MonoBehaviour {

	int iFrame;
	int iFlashSpeed = 3;

	void Start () {
		iFrame = 0;
	}
	
	void Update () {
		if (L5GuiCountdown.GamePaused())
			return;

		iFrame += 1;
		if (iFrame == iFlashSpeed)
		{
			Color newColor = renderer.material.color;
			newColor.a = 0.01f * Random.Range(25, 75);
			renderer.material.color = newColor;
			iFrame = 0;
		}
	}
}
