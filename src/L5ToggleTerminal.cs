/*
 * Any collider entering swaps the active lift terminal and plays this object's sound.
 */
using UnityEngine;

public class L5ToggleTerminal : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		Term1LiftA.ToggleActiveTerminal();
		audio.Play();
	}
}
